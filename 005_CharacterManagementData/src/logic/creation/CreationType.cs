/*
 * Describes one creation type: its base data, the elite advances it allows, and the activation
 * manager and psyker factory its builder supplied. Instances are put together by GetCreationType
 * in CreationTypeBuilderExtensions.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.activation;
using CharacterManagementData.logic.elite;

namespace CharacterManagementData.logic.creation
{
    public sealed class CreationType
    {
        public required CreationTypeBaseData BaseData { get; init; }
        public required IReadOnlyCollection<EliteAdvanceType> EliteAdvances { get; init; }
        public required IActivationManager ActivationManager { get; init; }
        public required IPsykerAdvanceFactory PsykerFactory { get; init; }

        public override string ToString()
        {
            return BaseData.Name;
        }
    }
}
