/*
 * Talent requirement on skills: HowManySkills chooses between a check on one skill and a count of
 * several skills at a minimum rank. In the single case a null SkillId means the skill named by the
 * talent's own speciality is checked, and a skill with a speciality group but no fixed speciality
 * falls back to the talent's speciality or to any member of the group. In the multiple case a null
 * SkillId counts any of the character's skills, otherwise only skills of the group.
 */
using System.ComponentModel;
using System.Text;
using CharacterData.data.dto.skill;
using CharacterData.data.entities.talent;
using GenericServices;
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.logic;

namespace CharacterManagementData.data.talentRequirements;

public sealed class SkillRequirement : RequirementBase, ILinkToEntity<TalentSkillRequirementEntity>, ITalentRequirement
{
    [ReadOnly(true)] public string Speciality { get; private init; }
    [ReadOnly(true)] public long? SkillId { get; private init; }
    [ReadOnly(true)] public string SkillName { get; private init; }
    [ReadOnly(true)] public int Rank { get; private init; }
    [ReadOnly(true)] public int HowManySkills { get; private init; }

    public bool Check(ITalentRequirementsCheckContext requirementsCheckContext, string? currentTalentSpeciality)
    {
        var requirementsDataSource = requirementsCheckContext.RequirementsDataSource;
        // Exactly 1 goes down the single-skill path; every other value, including 0, uses the
        // counting path.
        if (1 == HowManySkills)
        {
            return CheckSingleRequirement(requirementsDataSource, currentTalentSpeciality);
        }

        return CheckMultipleRequirement(requirementsDataSource);
    }

    private bool CheckSingleRequirement(IRequirementsDataSource requirementsDataSource,
        string? currentTalentSpeciality)
    {
        IReadOnlyCharacterSkill? characterSkill;
        // No fixed skill: the talent's own speciality names the skill, so currentTalentSpeciality
        // is assumed to be non-null here.
        if (null == SkillId)
        {
            /*
             * When skillId property has no value, chosen skill from list is required.
             */
            characterSkill =
                requirementsDataSource.SkillAdapter.GetCharacterSkillByName(currentTalentSpeciality!, null);
        }
        else if (requirementsDataSource.IsSkillSpecialist(SkillName) && string.IsNullOrEmpty(Speciality))
        {
            // Without a talent speciality, any skill of the group at or above Rank passes; e.g.
            // Rank 2 passes if one group member has rank 3.
            if (string.IsNullOrEmpty(currentTalentSpeciality))
            {
                return requirementsDataSource.Character.GetSkillsFromSpecialityGroup(SkillId.Value)
                    .Any(skill => Rank <= skill.Rank);
            }

            // With a talent speciality, that speciality picks the group member to check.
            characterSkill = requirementsDataSource.Character.GetSkillById(SkillId.Value, currentTalentSpeciality);
        }
        else
        {
            // A fixed speciality, or a skill without a speciality group, is looked up directly.
            characterSkill = requirementsDataSource.Character.GetSkillById(SkillId.Value, Speciality);
        }

        if (null == characterSkill)
        {
            return false;
        }

        if (Rank > characterSkill.Rank)
        {
            return false;
        }

        return true;
    }

    private bool CheckMultipleRequirement(IRequirementsDataSource requirementsDataSource)
    {
        // No fixed skill: every character skill at or above Rank is counted.
        if (null == SkillId)
        {
            /*
             * When skillId property has no value, required is any N ranked skill out there.
             */
            int countTaggedSkillsSatisfyingRequirement = requirementsDataSource.Character.Skills.Count(skill =>
                skill.Rank >= Rank);
            // E.g. HowManySkills 3 and Rank 2 pass when three or more skills have rank 2 or
            // higher.
            return countTaggedSkillsSatisfyingRequirement >= HowManySkills;
        }

        /*
         * May be the required skill is something like Carouse or Literacy,
         * which has speciality group, but no speciality.
         * Lets compute, how many ranked skills of that speciality are there.
         */
        var candidates =
            requirementsDataSource.Character.GetSkillsFromSpecialityGroup(SkillId.Value);
        
        // An empty group fails at once; otherwise group members at or above Rank are counted
        // against HowManySkills.
        if (candidates.Any())
        {
            int countTaggedSkillsFromGroupSatisfyingRequirement = candidates.Count(skill => Rank <= skill.Rank);
            return HowManySkills <= countTaggedSkillsFromGroupSatisfyingRequirement;
        }

        return false;
    }

    public override string ToString()
    {
        var stringBuilder = new StringBuilder();
        // An empty name stands for a skill chosen from a list, shown as "Chosen Skill".
        if (string.IsNullOrEmpty(SkillName))
        {
            /*
             * Talent requirement requires any N X ranked skill
             */
            stringBuilder.Append("Chosen Skill");
        }
        else
        {
            stringBuilder.Append(SkillName);
            if (!string.IsNullOrEmpty(Speciality))
            {
                stringBuilder.Append($" ({Speciality})");
            }
        }

        stringBuilder.Append($" rank {Rank}");
        // A count other than 1 is appended, giving e.g. "Chosen Skill rank 2 x3".
        if (1 != HowManySkills)
        {
            stringBuilder.Append($" x{HowManySkills}");
        }

        return stringBuilder.ToString();
    }
}
