/*
 * Turns an ICreationTypeBuilder into a CreationType by calling its build methods and attaching the
 * elite advances allowed for that type.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.activation;
using CharacterManagementData.logic.creation.builder;
using CharacterManagementData.logic.elite;
using System.Collections.Immutable;

namespace CharacterManagementData.logic.creation
{
    public static class CreationTypeBuilderExtensions
    {
        public static CreationType GetCreationType(this ICreationTypeBuilder builder)
        {
            return new()
            {
                BaseData = builder.GetCreationTypeBaseData(),
                PsykerFactory = builder.BuildPsykerFactory(),
                ActivationManager = builder.BuildActivationManager(),
                EliteAdvances = builder.BuildEliteAdvances().ToImmutableList()
            };
        }

        /// <summary>
        /// The result depends only on the builder's type name, which is looked up through
        /// EliteAdvance. GetCreationType then copies that result into an immutable list.
        /// </summary>
        public static IEnumerable<EliteAdvanceType> BuildEliteAdvances(this ICreationTypeBuilder builder)
        {
            return EliteAdvance.GetAvailableEliteAdvancesPerCreationType(builder.GetTypeName());
        }
    }
}
