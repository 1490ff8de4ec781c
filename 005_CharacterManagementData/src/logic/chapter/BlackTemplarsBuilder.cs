/*
 * Defines one chapter option for character creation by filling in the template methods of
 * ChapterBuilderBase. It supplies two forced aptitudes, +5 modifiers to WS and WP, one talent
 * looked up by name, and the bonus text and step name. Skills and choice lists return null, so
 * none are offered. It also overrides BuildOtherStepChoicesRestriction, so picking this chapter
 * narrows choices on another stage.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using System.Collections.Generic;

namespace CharacterManagementData.logic.chapter;

public sealed class BlackTemplarsBuilder : ChapterBuilderBase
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
        yield return new AptitudeBaseData(AptitudeType.INTUITION);
        yield return new AptitudeBaseData(AptitudeType.SUPREME_GRIT);
    }

    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.WS, 5);
        yield return new CharacteristicModifierData(CharacteristicType.WP, 5);
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // The talent is looked up by the literal name "Deny the Witch", which the bonus text below
        // also refers to.
        yield return GetTalentByName("Deny the Witch");
    }

    protected override string GetChapterBonus()
    {
        // The two rule lines are joined with \r\n into one string, which ChapterBuilderBase stores
        // as the step's Bonus.
        return "- Righteous Spite: Black Templar adds half his Willpower Bonus to melee attacks targeting Psykers.\r\n" +
            "- Additional Fate Point usage: When using Deny the Witch Talent, Black Templar may use a Fate Point to automatically pass the Willpower test.";
    }

    protected override string GetStepName()
    {
        return "Black Templars";
    }

    public override StandardAvailableStepChoicesRequest BuildOtherStepChoicesRestriction()
    {
        // The request is keyed on CreationStage.FORCED_TALENTS and carries two names.
        // ChapterBuilderBase copies it into RestrictOtherStepChoicesData when the step is built.
        return new StandardAvailableStepChoicesRequest(CreationStage.FORCED_TALENTS, "Devastator Marine", "Librarian");
    }
}
