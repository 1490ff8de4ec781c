/*
 * Describes the standard Only War creation type: seven stages from wargear to aptitudes, plain
 * 2d10 help text, the OW talent set, 600 starting XP, OW elite advances, and OWActivationManager
 * in place of the standard manager. OWObrivelCreationBuilder shares its stages, XP, factories and
 * managers.
 */
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.logic.activation;
using CharacterManagementData.logic.elite;
using CharacterManagementData.logic.elite.ow;
using CharacterManagementData.logic.mutation.factories;

namespace CharacterManagementData.logic.creation.builder;

public class OWDefaultCreationBuilder : CreationTypeBaseDataBuilderBase, ICreationTypeBuilder
{
    public override string GetTypeName() => "OWDefault";

    public override string BuildLabel() => "Only War default creation";

    /// <summary>
    /// Aptitudes comes last, after the psionic-power stage; OWObrivelCreationBuilder yields these
    /// same seven stages.
    /// </summary>
    public override IEnumerable<CreationStage> BuildStages()
    {
        yield return CreationStage.WargearAndCharacteristcs;
        yield return CreationStage.HomeworldAndAptitudes;
        yield return CreationStage.BackgroundAndStartingSkills;
        yield return CreationStage.OriginPathAndSkillChoice;
        yield return CreationStage.DoctrineAndSkillChoice;
        yield return CreationStage.SelectionOfPsionicPowers;
        yield return CreationStage.Aptitudes;
    }

    /// <summary>
    /// There is no re-roll rule here. A 2d10 sum of 7 becomes 27 by the appended text, and then
    /// creation-step modifiers apply.
    /// </summary>
    protected override string BuildExternalCharacteristicLabel() => $"To generate a single characteristic, roll 2d10 and add the result together.\r\n{BuildRandomCharacteristicLabel()}";

    protected override IEnumerable<TalentSet> BuildPossibleTalentSets()
    {
        yield return new OWDefaultTalentSetBuilder().GetTalentSet();
    }

    protected override string BuildRandomCharacteristicLabel() => "20 will be added to each of these generated numbers and the characteristic modifiers from creation steps will be applied.";

    /// <summary>
    /// 600, lower than the 1000 that the non-Only War builders give.
    /// </summary>
    public override int BuildStartingXp() => 600;

    /// <summary>
    /// Differs from OWObrivel only in passing 2 where that builder passes 6, in line with this type
    /// having no re-roll line.
    /// </summary>
    public override CharacteristicGenerationData BuildCharacteristicGenerationData() => new CharacteristicGenerationData(20, 2, false, false);

    public override IPsykerAdvanceFactory BuildPsykerFactory() => new PsykerAdvanceFactory();

    public EliteAdvanceGenerator<TraitDto> BuildEliteAdvanceGenerator<TraitDto>(AdvanceGeneratorContext<TraitDto> advanceGeneratorContext)
        where TraitDto : ExtendedCharacterTrait
        => new OWEliteAdvanceGenerator<TraitDto>(advanceGeneratorContext);

    public ISingleMutationGeneratorFactory BuildSingleMutationGeneratorFactory() => new LightSingleMutationGeneratorFactory();

    /// <summary>
    /// Only the Only War builders use OWActivationManager; every other builder here uses
    /// StandardActivationManager.
    /// </summary>
    public IActivationManager BuildActivationManager() => new OWActivationManager();
}
