/*
 * Describes the Deathwatch creation type with Obrivel talents: four stages of its own, the 2d10
 * re-roll help text with 30 rather than 20 added, and Deathwatch elite advances. It lists no
 * Talent or Psychic stage, and BuildPsykerFactory gives no factory.
 */
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.logic.activation;
using CharacterManagementData.logic.elite;
using CharacterManagementData.logic.elite.dw;
using CharacterManagementData.logic.mutation.factories;

namespace CharacterManagementData.logic.creation.builder;

public class DWObrivelCreationBuilder : CreationTypeBaseDataBuilderBase, ICreationTypeBuilder
{
    public override string GetTypeName() => "DWObrivel";

    public override string BuildLabel() => "Deathwatch creation adapted to Aptitude system and with modified talents";

    /// <summary>
    /// No other builder here uses these stages; Aptitudes comes last.
    /// </summary>
    public override IEnumerable<CreationStage> BuildStages()
    {
        yield return CreationStage.HomeworldMarinesRankAndRole;
        yield return CreationStage.MonsterousCreature;
        yield return CreationStage.SpecialistSquad;
        yield return CreationStage.Aptitudes;
    }

    protected override string BuildExternalCharacteristicLabel() => $"To generate a single characteristic, roll 2d10 and add the result together. Re-roll all sums lesser than 6.\r\n{BuildRandomCharacteristicLabel()}";

    protected override IEnumerable<TalentSet> BuildPossibleTalentSets()
    {
        yield return new DWObrivelTalentSetBuilder().GetTalentSet();
    }

    /// <summary>
    /// The base here is 30, so a kept sum of 9 becomes 39 before Chapter modifiers are applied.
    /// </summary>
    protected override string BuildRandomCharacteristicLabel() => "30 will be added to each of these generated numbers and the characteristic modifiers from your Chapter will be applied.";

    public override int BuildStartingXp() => 1000;

    /// <summary>
    /// The 30 and 6 repeat the base and the re-roll limit from the labels; both flags are false, as
    /// in the Only War builders.
    /// </summary>
    public override CharacteristicGenerationData BuildCharacteristicGenerationData() => new CharacteristicGenerationData(30, 6, false, false);

    /// <summary>
    /// Returns null instead of a factory, so any caller that asks this type for a psyker factory
    /// receives null.
    /// </summary>
    public override IPsykerAdvanceFactory BuildPsykerFactory() => null;
    
    /// <summary>
    /// The only builder here that uses DWEliteAdvanceGenerator; TraitDto must derive from
    /// ExtendedCharacterTrait.
    /// </summary>
    public EliteAdvanceGenerator<TraitDto> BuildEliteAdvanceGenerator<TraitDto>(AdvanceGeneratorContext<TraitDto> advanceGeneratorContext)
        where TraitDto : ExtendedCharacterTrait
        => new DWEliteAdvanceGenerator<TraitDto>(advanceGeneratorContext);
    
    public ISingleMutationGeneratorFactory BuildSingleMutationGeneratorFactory() => new LightSingleMutationGeneratorFactory();

    public IActivationManager BuildActivationManager() => new StandardActivationManager();
}
