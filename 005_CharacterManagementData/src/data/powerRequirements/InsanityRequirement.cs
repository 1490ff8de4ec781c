/*
 * Power requirement that the character's Insanity is at least Value; the check only reads the
 * current total.
 */
using System.ComponentModel;
using CharacterData.data.entities.power;
using GenericServices;
using CharacterManagementData.logic;

namespace CharacterManagementData.data.powerRequirements
{
    public sealed class InsanityRequirement : RequirementBase, ILinkToEntity<PowerInsanityRequirementEntity>,
        IPowerRequirement
    {
        [ReadOnly(true)] public int Value { get; private init; }
        
        public bool Check(IRequirementsDataSource requirementsDataSource)
        {
            /*
             * Note! It's requirement check only, but not a request to satisfy requirement. 
             */
            int insanity = requirementsDataSource.Character.Insanity;
            // Value 10 with insanity 9 fails; equal or higher passes.
            if (Value > insanity)
                {
                return false;
            }

            return true;
        }
        
        public override string ToString()
        {
            // Displays as, for example, "10 Insanity".
            return $"{Value} Insanity";
        }
    }
}
