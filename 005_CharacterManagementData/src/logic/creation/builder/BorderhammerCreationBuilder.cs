/*
 * Supplies the fixed settings for the "Borderhammer" creation type: its stage order,
 * characteristic-roll help text, one talent set, 1000 starting XP, generation numbers, and the
 * factories and managers used later. CreationTypeBuilderFactory returns an instance for this exact
 * type name, so GetTypeName must keep that string.
 */
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.logic.activation;
using CharacterManagementData.logic.elite;
using CharacterManagementData.logic.elite.dh2;
using CharacterManagementData.logic.mutation.factories;

namespace CharacterManagementData.logic.creation.builder;

public class BorderhammerCreationBuilder : CreationTypeBaseDataBuilderBase, ICreationTypeBuilder
{
    public override string GetTypeName() => "Borderhammer";

    public override string BuildLabel() => "Borderlands: Warhammer 40k creation";

    /// <summary>
    /// Stages are yielded lazily in this fixed order, with no Species or Psychic stage, and each
    /// enumeration starts again from the first.
    /// </summary>
    public override IEnumerable<CreationStage> BuildStages()
    {
        yield return CreationStage.ExperienceAndDestinyPoints;
        yield return CreationStage.Aptitudes;
        yield return CreationStage.ConditionDamage;
        yield return CreationStage.Talent;
    }

    /// <summary>
    /// The random-characteristic text is appended on a second line after a CRLF. By that text, a
    /// kept sum of 14 becomes 34, while a sum of 5 is rolled again.
    /// </summary>
    protected override string BuildExternalCharacteristicLabel() => $"To generate a single characteristic, roll 2d10 and add the result together. Re-roll all sums lesser than 6.\r\n{BuildRandomCharacteristicLabel()}";

    protected override IEnumerable<TalentSet> BuildPossibleTalentSets()
    {
        yield return new ObrivelDefaultTalentSetBuilder().GetTalentSet();
    }

    protected override string BuildRandomCharacteristicLabel() => "20 will be added to each of these generated numbers and the characteristic modifier (+/- 3) from Homeworld will be applied.";

    public override int BuildStartingXp() => 1000;

    /// <summary>
    /// The 20 and 6 here are the same figures the labels give as the added amount and the re-roll
    /// limit, so change them together.
    /// </summary>
    public override CharacteristicGenerationData BuildCharacteristicGenerationData() => new CharacteristicGenerationData(20, 6, true, false);

    public override IPsykerAdvanceFactory BuildPsykerFactory() => new PsykerAdvanceFactory();

    public EliteAdvanceGenerator<TraitDto> BuildEliteAdvanceGenerator<TraitDto>(AdvanceGeneratorContext<TraitDto> advanceGeneratorContext)
        where TraitDto : ExtendedCharacterTrait
        => new DH2EliteAdvanceGenerator<TraitDto>(advanceGeneratorContext);
    
    public ISingleMutationGeneratorFactory BuildSingleMutationGeneratorFactory() => new LightSingleMutationGeneratorFactory();

    public IActivationManager BuildActivationManager() => new StandardActivationManager();
}
