/*
 * Defines the "RT2Obrivel" creation type, which mirrors RT2Default apart from its label, stage
 * list, roll text, generation settings and talent set. Its stages start from Homeworld and include
 * no Characteristics stage. Each Build method returns a new object on every call.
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

public class RT2ObrivelCreationBuilder : CreationTypeBaseDataBuilderBase, ICreationTypeBuilder
{
    public override string GetTypeName()
        => "RT2Obrivel";

    public override string BuildLabel()
        => "Rogue Trader creation adapted to Aptitude system and with modified talents";

    /// <summary>
    /// Stages are yielded in this order; the Obrivel-specific Lure of the Void stage comes after
    /// Archetype.
    /// </summary>
    public override IEnumerable<CreationStage> BuildStages()
    {
        yield return CreationStage.Homeworld;
        yield return CreationStage.ChooseTalentSet;
        yield return CreationStage.Archetype;
        yield return CreationStage.LURE_OF_THE_VOID_OBRIVEL;
        yield return CreationStage.Gifts;
        yield return CreationStage.FateAndRole;
        yield return CreationStage.Other;
    }

    /// <summary>
    /// For example, dice of 2 and 3 sum to 5 and are re-rolled, while 4 and 3 give 7, which becomes
    /// 32 and then 35 with a +3 homeworld modifier.
    /// </summary>
    protected override string BuildExternalCharacteristicLabel()
        => "To generate a single characteristic, roll 2d10 and add the result together. Re-roll all sums lesser than 6.\r\n" +
           BuildRandomCharacteristicLabel();

    protected override IEnumerable<TalentSet> BuildPossibleTalentSets()
    {
        // Only the Obrivel default talent set is offered for this creation type.
        yield return new ObrivelDefaultTalentSetBuilder().GetTalentSet();
    }

    protected override string BuildRandomCharacteristicLabel()
        => "25 will be added to each of these generated numbers and the characteristic modifier (+/- 3) from Homeworld will be applied.";

    public override int BuildStartingXp()
        => 1500;

    public override CharacteristicGenerationData BuildCharacteristicGenerationData()
        => new(25, 6, false, false);

    public override IPsykerAdvanceFactory BuildPsykerFactory()
        => new PsykerAdvanceFactory();

    /// <summary>
    /// Uses the same RT2 elite advance generator as RT2Default, built around the given context.
    /// </summary>
    public EliteAdvanceGenerator<TraitDto> BuildEliteAdvanceGenerator<TraitDto>(AdvanceGeneratorContext<TraitDto> advanceGeneratorContext)
        where TraitDto : ExtendedCharacterTrait =>
        new RT2EliteAdvanceGenerator<TraitDto>(advanceGeneratorContext);

    public ISingleMutationGeneratorFactory BuildSingleMutationGeneratorFactory()
        => new HardSingleMutationGeneratorFactory();

    public IActivationManager BuildActivationManager()
        => new RTActivationManager();
}
