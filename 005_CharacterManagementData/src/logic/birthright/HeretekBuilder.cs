/*
 * Defines the Heretek birthright as fixed grants with no choice groups, since all three choice
 * overrides return null. It forces the Intelligence aptitude, an Archeotech lore skill and the
 * Weapon-Tech talent, then adds a corruption roll and tags.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class HeretekBuilder : BirthrightBuilderBase
{
    protected override string GetStepName() =>
        "Heretek";

    protected override void BuildAdditionalText() =>
        _stepToBuild.Additional =
            "You also gain 1d5+1 Corruption Points";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        return default;
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return default;
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return default;
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.INTELLIGENCE);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        // Passes "Archeotech" as the specialization of the LORE skill, unlike the Pit Fighter and
        // Savant lookups, which pass a type alone.
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.LORE, "Archeotech");
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Weapon-Tech",mustProvideSpecialization: false);
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // CORRUPTION with a flat 1 and a D5 roll matches the Additional text "1d5+1 Corruption
        // Points". If either the text or these arguments change, the other must be changed with
        // it.
        return new CreationPointsData(PointsChoiceType.CORRUPTION, 1, RollType.D5);
    }

    protected override IEnumerable<string>? BuildTags()
    {
        yield return "tech";
        yield return "machine";
        yield return "machines";
        yield return "technology";
        yield return "heresy";
        yield return "tech-heresy";
    }
}
