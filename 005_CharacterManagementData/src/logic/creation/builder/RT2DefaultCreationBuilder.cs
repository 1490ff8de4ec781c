/*
 * Defines the "RT2Default" creation type: its label, ordered stages, characteristic roll text, a
 * single talent set and 1500 starting XP. It also supplies generation settings and factories for
 * psyker advances, elite advances, mutation generation and activation. Each Build method returns a
 * new object on every call.
 */
namespace CharacterManagementData.logic.creation.builder;

using activation;
using common;
using data.dto.character;
using CharacterData.data.dto.character;
using data.dto.characteristic;
using CharacterData.data.dto.characteristic;
using data.dto.choiceResult;
using data.dto.trait;
using CharacterData.data.dto.trait;
using data.enums;
using CharacterData.data.enums;
using elite;
using CharacterData.logic.elite;
using elite.rt2;
using logic.trait;
using mutation.factories;
using CharacterData.logic.talentSet;

public class RT2DefaultCreationBuilder : CreationTypeBaseDataBuilderBase, ICreationTypeBuilder
{
    public override string GetTypeName()
        => "RT2Default";

    public override string BuildLabel()
        => "Rogue Trader creation adapted to Aptitude system";

    /// <summary>
    /// Stages are yielded in this order, so characteristics are rolled before a talent set is
    /// chosen.
    /// </summary>
    public override IEnumerable<CreationStage> BuildStages()
    {
        yield return CreationStage.Characteristics;
        yield return CreationStage.ChooseTalentSet;
        yield return CreationStage.Faction;
        yield return CreationStage.Talents;
        yield return CreationStage.Skills;
        yield return CreationStage.Assets;
        yield return CreationStage.Other;
    }

    /// <summary>
    /// Ends with the random-characteristic label, so both texts state the +25. For example, a "+"
    /// roll of 3, 8 and 6 keeps 8 and 6, giving 14, which becomes 39.
    /// </summary>
    protected override string BuildExternalCharacteristicLabel()
        => "To generate a single characteristic, roll 2d10 and add the result together.\r\n" +
           "When rolling to determine the characteristic with \\\"+\\\", roll 3d10 and take the two dice with highest results.\r\n" +
           "When rolling to determine the characteristic with \\\"-\\\", roll 3d10 and take the two dice with lowest results.\r\n" +
           BuildRandomCharacteristicLabel();

    /// <summary>
    /// Only one talent set is offered for this creation type.
    /// </summary>
    protected override IEnumerable<TalentSet> BuildPossibleTalentSets()
    {
        yield return new RT2DefaultTalentSetBuilder().GetTalentSet();
    }

    protected override string BuildRandomCharacteristicLabel()
        => "25 will be added to each of these generated numbers.";

    public override int BuildStartingXp()
        => 1500;

    public override CharacteristicGenerationData BuildCharacteristicGenerationData()
        => new(25, 2, false, true);

    public override IPsykerAdvanceFactory BuildPsykerFactory()
        => new PsykerAdvanceFactory();

    /// <summary>
    /// Elite advances use the RT2 generator, built around the given context for the chosen trait
    /// type.
    /// </summary>
    public EliteAdvanceGenerator<TraitDto> BuildEliteAdvanceGenerator<TraitDto>(AdvanceGeneratorContext<TraitDto> advanceGeneratorContext)
        where TraitDto : ExtendedCharacterTrait =>
        new RT2EliteAdvanceGenerator<TraitDto>(advanceGeneratorContext);

    public ISingleMutationGeneratorFactory BuildSingleMutationGeneratorFactory()
        => new HardSingleMutationGeneratorFactory();

    public IActivationManager BuildActivationManager()
        => new RTActivationManager();
}
