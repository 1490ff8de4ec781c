/*
 * Describes the Contaminated Environs birthright, the only one of the three here that replaces the
 * base's unsealed defaults. It asks for a D99 mutation roll and a D10 corruption points entry,
 * matching its additional text of one random Mutation and 1d10 Corruption Points. Its forced
 * grants are the Fieldcraft aptitude, the Survival skill and a Peer talent for Mutants.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class ContaminatedEnvironsBuilder : BirthrightBuilderBase
{
    protected override string GetStepName() => "Contaminated Environs";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain 1 random Mutation and 1d10 Corruption Points";
    }

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return null;
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.FIELDCRAFT);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.SURVIVAL);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        // The career builders pass forceSpeciality: false, but this call passes true together with
        // the Mutants speciality.
        yield return GetTalentByName("Peer", "Mutants", forceSpeciality: true);
    }

    protected override RollType BuildMutationRollType() => RollType.D99;

    /// <summary>
    /// Sealed here, so any class derived from this one keeps this corruption entry. The D10 roll
    /// lines up with the 1d10 in the additional text.
    /// </summary>
    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        return new CreationPointsData(
            PointsChoiceType.CORRUPTION,
            0,
            RollType.D10
        );
    }
    
    protected override IEnumerable<string>? BuildTags()
    {
        yield return "mutant";
        yield return "radiation";
        yield return "deformed";
        yield return "underhive";
        yield return "pollution";
        yield return "survivor";
    }
}
