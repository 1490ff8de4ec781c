/*
 * Power requirement that the character already holds another power, found by RequirementId;
 * RequirementName is used only for display.
 */
using System.ComponentModel;
using CharacterData.data.entities.power;
using GenericServices;
using CharacterManagementData.logic;

namespace CharacterManagementData.data.powerRequirements
{
    public sealed class PowerRequirement : RequirementBase, ILinkToEntity<PowerPowerRequirementEntity>,
        IPowerRequirement
    {
        [ReadOnly(true)] public long RequirementId { get; private init; }
        [ReadOnly(true)] public string RequirementName { get; private init; }

        public bool Check(IRequirementsDataSource requirementsDataSource)
        {
            var power = requirementsDataSource.Character.GetPowerById(RequirementId);
            // A power the character lacks fails, and one present with HowMany 0 fails too; any
            // count above zero passes.
            if (null == power)
            {
                return false;
            }

            return power.HowMany > 0;
        }
        
        public override string ToString()
        {
            return RequirementName;
        }
    }
}
