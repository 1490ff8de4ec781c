/*
 * Power requirement that a character characteristic, looked up by CharacteristicId, has reached a
 * minimum Value; CharacteristicName is used only for display text.
 */
using System.ComponentModel;
using CharacterData.data.entities.power;
using GenericServices;
using CharacterManagementData.logic;

namespace CharacterManagementData.data.powerRequirements
{
    /// <summary>
    ///     Wound, Fate, Fel force
    /// </summary>
    public sealed class CharacteristicRequirement : RequirementBase, ILinkToEntity<PowerCharacteristicRequirementEntity>,
        IPowerRequirement
    {
        [ReadOnly(true)] public int Value { get; private init; }
        [ReadOnly(true)] public long CharacteristicId { get; private init; }
        [ReadOnly(true)] public string CharacteristicName { get; private init; }

        public bool Check(IRequirementsDataSource requirementsDataSource)
        {
            /*
             * Requirement is something like Wound/Fate/Fel force.
             */
            var requiredCharacteristic =
                requirementsDataSource.Character.GetCharacteristicById(CharacteristicId);
            
            // Passes when the current value is at least Value: Value 3 against a current 3 passes,
            // against 2 fails.
            if (Value > requiredCharacteristic.Value)
            {
                return false;
            }

            return true;
        }
        
        public override string ToString()
        {
            return $"{CharacteristicName} {Value}";
        }
    }
}
