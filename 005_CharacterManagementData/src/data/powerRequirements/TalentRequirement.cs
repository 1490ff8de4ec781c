using System.ComponentModel;
using CharacterData.data.entities.power;
using GenericServices;
using CharacterManagementData.logic;

namespace CharacterManagementData.data.powerRequirements
{
    public sealed class TalentRequirement : RequirementBase, ILinkToEntity<PowerTalentRequirementEntity>,
        IPowerRequirement
    {
        [ReadOnly(true)] public long TalentId { get; private init; }

        [ReadOnly(true)] public  string TalentName { get; private init; }
        /// <summary>
        /// A specialist talent passes if any talent in its speciality group has a positive HowMany.
        /// Otherwise the talent must be found with no speciality.
        /// </summary>
        public bool Check(IRequirementsDataSource requirementsDataSource)
        {
            /*
             * The talent requirement is something along the lines of Command and,
             * for example, required is any specialised talent of Command,
             * or, simply speaking, any character's Command talent.
             */
            if (requirementsDataSource.IsTalentSpecialist(TalentName))
            {
                /*
                 * If character has specialization of the talent and HowMany rank, that satisfies requirement.
                 */
                return requirementsDataSource.Character.GetTalentsFromSpecialityGroup(TalentId)
                    .Any(t => t.HowMany > 0);
            }

            // For a non-specialist talent it is looked up without a speciality.
            var talent = requirementsDataSource.Character.GetTalentById(TalentId, null);
            if (null == talent)
            {
                return false;
            }

            // A talent that is present but held zero or fewer times does not count.
            if (0 >= talent.HowMany)
            {
                return false;
            }

            return true;
        }
        
        public override string ToString()
        {
            return TalentName;
        }
    }
}
