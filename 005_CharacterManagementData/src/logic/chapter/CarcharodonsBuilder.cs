/*
 * Supplies one chapter's creation data to ChapterBuilderBase: two forced aptitudes, three forced
 * characteristic modifiers and one forced language skill, plus bonus text and a step name. Choice
 * lists and talents return null, so this step offers no choices.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using System.Collections.Generic;

namespace CharacterManagementData.logic.chapter;

internal class CarcharodonsBuilder : ChapterBuilderBase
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
        yield return new AptitudeBaseData(AptitudeType.FEARLESS);
        yield return new AptitudeBaseData(AptitudeType.WRATH_OF_THE_EMPEROR);
    }

    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.T, 5);
        yield return new CharacteristicModifierData(CharacteristicType.AG, 5);
        // Negative modifiers are allowed. When this step's output is counted,
        // GetValueWithKnownBonuses sums modifiers by type, so FEL ends 10 lower while T and AG
        // each gain 5.
        yield return new CharacteristicModifierData(CharacteristicType.FEL, -10);
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        // Resolved through the inherited GetSkillByType with the speciality "High Gothic" rather
        // than being constructed directly.
        yield return GetSkillByType(SkillType.LANGUAGE, "High Gothic");
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        return null;
    }

    protected override string GetChapterBonus()
    {
        return "- From the Void: Carcharodon treat Normal Quality weapons as Good Quality.\r\n" +
            "- Exemplary Mutilation: After dealing a fatal blow to the enemy in melee, Carcharodon Marine may use a Fate Point to force every enemy seeing it to take Fear (1) Test.";
    }

    protected override string GetStepName()
    {
        return "Carcharodons";
    }
}
