/*
 * Describes the standard Dark Heresy 2 creation type: stages from Species to Psychic, dice help
 * text for plain, "+" and "-" characteristics, the DH2 talent set, 1000 starting XP and DH2 elite
 * advances. Its help text has no re-roll rule, and its generation data passes 2 where the Obrivel
 * builders pass 6.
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

public class DH2DefaultCreationBuilder : CreationTypeBaseDataBuilderBase, ICreationTypeBuilder
{
    public override string GetTypeName() => "DH2Default";

    public override string BuildLabel() => "Dark Heresy 2 default creation";

    /// <summary>
    /// Begins at Species rather than ExperienceAndDestinyPoints and ends with Psychic.
    /// </summary>
    public override IEnumerable<CreationStage> BuildStages()
    {
        yield return CreationStage.Species;
        yield return CreationStage.Aptitudes;
        yield return CreationStage.StartingKitAndPsychicPowers;
        yield return CreationStage.Talent;
        yield return CreationStage.Psychic;
    }

    /// <summary>
    /// Three help lines are joined by CRLF and followed by the random-characteristic text. For a
    /// "+" characteristic rolled as 3, 8 and 9, the two highest dice give 17, which that text turns
    /// into 37.
    /// </summary>
    protected override string BuildExternalCharacteristicLabel() => "To generate a single characteristic, roll 2d10 and add the result together.\r\n" +
                                                                    "When rolling to determine the characteristic with \\\"+\\\", roll 3d10 and take the two dice with highest results.\r\n" +
                                                                    "When rolling to determine the characteristic with \\\"-\\\", roll 3d10 and take the two dice with lowest results.\r\n" +
                                                                    BuildRandomCharacteristicLabel();

    protected override IEnumerable<TalentSet> BuildPossibleTalentSets()
    {
        yield return new DH2DefaultTalentSetBuilder().GetTalentSet();
    }

    protected override string BuildRandomCharacteristicLabel() => "20 will be added to each of these generated numbers.";

    public override int BuildStartingXp() => 1000;

    /// <summary>
    /// The 20 is the amount the label adds. The 2, unlike the 6 used with the Obrivel re-roll text,
    /// equals the smallest possible 2d10 sum.
    /// </summary>
    public override CharacteristicGenerationData BuildCharacteristicGenerationData() => new CharacteristicGenerationData(20, 2, true, true);

    public override IPsykerAdvanceFactory BuildPsykerFactory() => new PsykerAdvanceFactory();
    
    /// <summary>
    /// Not marked override, so this member and the two below are not base-class overrides. The
    /// TraitDto type parameter must derive from ExtendedCharacterTrait.
    /// </summary>
    public EliteAdvanceGenerator<TraitDto> BuildEliteAdvanceGenerator<TraitDto>(AdvanceGeneratorContext<TraitDto> advanceGeneratorContext)
        where TraitDto : ExtendedCharacterTrait
        => new DH2EliteAdvanceGenerator<TraitDto>(advanceGeneratorContext);

    public ISingleMutationGeneratorFactory BuildSingleMutationGeneratorFactory() => new LightSingleMutationGeneratorFactory();
    
    public IActivationManager BuildActivationManager() => new StandardActivationManager();
}
