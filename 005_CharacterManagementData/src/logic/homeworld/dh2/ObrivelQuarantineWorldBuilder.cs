/*
 * Builds the Obrivel variant of the Quarantine World step by overriding the HomeworldBuilderBase
 * hooks. It keeps the same step name, characteristics, aptitude, wounds, fate and threshold as
 * QuarantineWorldBuilder. It differs in three ways: it calls GetCharacteristicModifier rather than
 * the label-without-number variant, it adds three forced skills, and its bonus text is about
 * skills. StandardDh2HomeworldsFactory does not reference this class.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.homeworld.dh2;

internal class ObrivelQuarantineWorldBuilder : HomeworldBuilderBase
{
    protected override string GetStepName() => "Quarantine World";

    /// <summary>
    /// BallisticSkill and Intelligence are passed true and Strength false. This builder uses the
    /// plain GetCharacteristicModifier, so its labels can differ from QuarantineWorldBuilder's.
    /// </summary>
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return GetCharacteristicModifier(CharacteristicType.BallisticSkill, true);
        yield return GetCharacteristicModifier(CharacteristicType.Intelligence, true);
        yield return GetCharacteristicModifier(CharacteristicType.Strength, false);
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null!;
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.Leadership);
    }

    /// <summary>
    /// The skills are looked up through CommonCreationStepBuilder. Linguistics takes "Low Gothic"
    /// as a second argument, while Deceive and StealthAny take none. Deceive and StealthAny match
    /// the Rank 1 skills named in the bonus text.
    /// </summary>
    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Deceive);
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Linguistics, "Low Gothic");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.StealthAny);
    }

    /// <summary>
    /// No forced talents. The null return means none, which the nullable return type allows.
    /// </summary>
    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        return null!;
    }

    protected override string GetHomeworldBonus()
    {
        return
            "A quarantine world character begins with one Rank in the Deceive and Stealth skills.";
    }

    /// <summary>
    /// Eight wounds, three fate and a threshold of 9 are identical to QuarantineWorldBuilder.
    /// </summary>
    protected override void BuildWoundsModifier()
    {
        _stepToBuild.WoundsModifier = 8;
    }

    protected override void BuildBasicFate()
    {
        _stepToBuild.FateModifier = 3;
    }

    protected override IEnumerable<int> BuildFateThresholds()
    {
        yield return 9;
    }

    protected override IEnumerable<string> BuildTags()
    {
        // Yields the same five tags as QuarantineWorldBuilder, in a different order.
        yield return "classified";
        yield return "restricted";
        yield return "mystery";
        yield return "secrecy";
        yield return "mysterious";
    }
}
