/*
 * Power requirement that the character has a skill, optionally with a speciality, at a minimum
 * rank; SkillName and Speciality are used for display text too.
 */
using System.ComponentModel;
using System.Text;
using CharacterData.data.entities.power;
using GenericServices;
using CharacterManagementData.logic;

namespace CharacterManagementData.data.powerRequirements
{
    public sealed class SkillRequirement : RequirementBase, ILinkToEntity<PowerSkillRequirementEntity>,
        IPowerRequirement
    {
        [ReadOnly(true)] public string Speciality { get; private init; }
        [ReadOnly(true)] public int Rank { get; private init; }
        [ReadOnly(true)] public long SkillId { get; private init; }
        [ReadOnly(true)] public string SkillName { get; private init; }

        public bool Check(IRequirementsDataSource requirementsDataSource)
        {
            // The speciality takes part in the lookup, so the same skill under another speciality
            // does not count.
            var characterSkill = requirementsDataSource.Character.GetSkillById(SkillId, Speciality);
            if (characterSkill == null)
            {
                return false;
            }

            // Rank 2 required against a skill at rank 1 fails; rank 2 or higher passes.
            if (Rank > characterSkill.Rank)
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(SkillName);
            // Adds the speciality in brackets only when present, giving e.g. "Lore (History) rank
            // 2" or "Dodge rank 1".
            if (!string.IsNullOrEmpty(Speciality))
            {
                stringBuilder.Append($" ({Speciality})");
            }

            stringBuilder.Append($" rank {Rank}");
            return stringBuilder.ToString();
        }
    }
}
