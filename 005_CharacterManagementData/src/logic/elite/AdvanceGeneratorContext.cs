/*
 * Bundles the four services that elite-advance generation needs into one immutable object, so
 * callers can pass them as a single argument. The generic parameter sets only the trait type of
 * the choice resolver. The aptitude, characteristic, skill, talent and power types are always the
 * Extended* DTOs.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite;

/// <summary>
/// TraitDto must derive from ExtendedCharacterTrait, which keeps the resolver's trait type inside
/// the extended trait family.
/// </summary>
public sealed class AdvanceGeneratorContext<TraitDto> where TraitDto : ExtendedCharacterTrait
{
    /// <summary>
    /// Stores each argument as given. No null checks run here, so a null dependency only fails when
    /// a consumer reads and uses the property.
    /// </summary>
    public AdvanceGeneratorContext(ICreationStepsStorage creationStepsStorage,
        IRequirementsDataSource requirementsDataSource,
        IPsykerAdvanceFactory psykerAdvanceFactory,
        IEliteAdvanceChoiceResolver<ExtendedCharacterAptitude, ExtendedCharacterCharacteristic,
            ExtendedCharacterSkill, ExtendedCharacterTalent, TraitDto, ExtendedCharacterPower> eliteAdvanceChoiceResolver)
    {
        CreationStepsStorage = creationStepsStorage;
        RequirementsDataSource = requirementsDataSource;
        PsykerAdvanceFactory = psykerAdvanceFactory;
        EliteAdvanceChoiceResolver = eliteAdvanceChoiceResolver;
    }

    public ICreationStepsStorage CreationStepsStorage { get; }
    public IRequirementsDataSource RequirementsDataSource { get; }
    public IPsykerAdvanceFactory PsykerAdvanceFactory { get; }

    public IEliteAdvanceChoiceResolver<ExtendedCharacterAptitude, ExtendedCharacterCharacteristic,
            ExtendedCharacterSkill, ExtendedCharacterTalent, TraitDto, ExtendedCharacterPower>
        EliteAdvanceChoiceResolver { get; }
}
