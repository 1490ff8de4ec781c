/*
 * Describes the Forge World origin through the OriginBuilderBase hooks: five forced skills, one
 * forced talent, one pair of choice talents and one group of three characteristic modifiers. It
 * sets a wounds modifier of -1, the only negative value among these origin builders, and gives a
 * one-paragraph bonus that contains no newline.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.origin;

public sealed class ForgeWorldBuilder : OriginBuilderBase
{
    protected override string GetStepName()
    {
        return "Forge World";
    }

    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData[]
        {
            GetCharacteristicModifier(CharacteristicType.PERCEPTION, true),
            GetCharacteristicModifier(CharacteristicType.INTELLIGENCE, true),
            GetCharacteristicModifier(CharacteristicType.WILLPOWER, true)
        };
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return null;
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        yield return
        [
            GetTalentByName("Technical Knock"),
            GetTalentByName("Weapon-Tech")
        ];
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.LORE_LANGUAGE, "Low Gothic");
        // Low Gothic and Techna-Lingua are separate yields of the same LORE_LANGUAGE skill type
        // and are told apart only by the string argument. Nothing in this method removes repeats
        // of a skill type.
        yield return GetSkillByType(SkillType.LORE_LANGUAGE, "Techna-Lingua");
        yield return GetSkillByType(SkillType.LOGIC);
        yield return GetSkillByType(SkillType.COMMON_LORE, "Adeptus Mechanicus");
        yield return GetSkillByType(SkillType.COMMON_LORE, "Tech");
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        // This is the only GetTalentByName call in these origin builders that passes a third
        // argument.
        yield return GetTalentByName("Peer", "Adeptus Mechanicus", true);
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        return null;
    }

    protected override void BuildWoundsModifier()
    {
        _stepToBuild.WoundsModifier = -1;
    }

    protected override string GetOriginBonus()
    {
        return "Isolated by Machines: Lathe Worlds characters suffer a –10 penalty to any Interaction Tests made to interact with characters who are not also from a Lathe World, forge world or initiates of the Adeptus Mechanicus.";
    }
}
