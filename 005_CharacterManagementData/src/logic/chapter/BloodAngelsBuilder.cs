/*
 * Supplies the data for one chapter choice, which ChapterBuilderBase collects through these
 * overrides while building the step. The chapter grants two forced aptitudes, +5 to S and AG, and
 * a two-line bonus text. Skills, talents and choice lists return null, so none are granted. It
 * keeps the base's null restriction, leaving other steps untouched.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using System.Collections.Generic;

namespace CharacterManagementData.logic.chapter;

internal class BloodAngelsBuilder : ChapterBuilderBase
{
    protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
    {
        return null;
    }

    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
    {
        return null;
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.LEADERSHIP);
        yield return new AptitudeBaseData(AptitudeType.SUPREME_GRIT);
    }

    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.S, 5);
        yield return new CharacteristicModifierData(CharacteristicType.AG, 5);
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // Returning null rather than an empty sequence matches the other overrides that grant
        // nothing.
        return null;
    }

    protected override string GetChapterBonus()
    {
        // The two rule lines are joined by \r\n and stored as-is in the step's Bonus by the base
        // builder.
        return "- Blood Rush: Marine gains additional d10 to roll for Initiative and he pick the highest roll (stacks with Lightning Reflexes Talent and other similar abilities).\r\n" +
            "- Additional Fate Point usage: After a successful attack but before rolling for damage Blood Angel may use a Fate Point to set one of d10s standing for damage in one of scored hits as a 10.";
    }

    protected override string GetStepName()
    {
        return "Blood Angels";
    }
}
