/*
 * Defines the Battlefleet homeworld step by overriding HomeworldBuilderBase hooks with fixed
 * values. These are +3 Willpower and Fellowship and -3 Toughness in the label-less modifier form,
 * fate modifier 2 with a single fate threshold of 2, wounds modifier 7, the Tactics aptitude, the
 * Low Gothic language skill and a list of tags. Talent choices and forced talents are both null,
 * and the bonus is plain text with no effect computed here.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.rt2
{
    internal class BattlefleetBuilder : HomeworldBuilderBase
    {

        protected override string GetStepName() => "Battlefleet";

        protected override void BuildBasicFate() => _stepToBuild.FateModifier = 2;

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Willpower, true);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Fellowship, true);
            // This entry passes isPositive false, so the helper yields -3 Toughness; the first two
            // entries yield +3.
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Toughness, false);
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 2;
        }

        protected override void BuildWoundsModifier() => _stepToBuild.WoundsModifier = 7;

        protected override string GetHomeworldBonus()
        {
            return "A battlefleet character gains a +5 bonus to Command tests when aboard a spacecraft, and gains a +30 bonus to tests for moving in a zero gravity environment.";
        }

        /// <summary>
        /// Sealed, so subclasses such as ObrivelBattlefleetBuilder inherit null here and cannot add
        /// talent choices.
        /// </summary>
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() => null;

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.Tactics);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return GetSkillByType(SkillType.Language, "Low Gothic");
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents() => null;

        /// <summary>
        /// Tags are yielded lazily, one string per yield, in the order written.
        /// </summary>
        protected override IEnumerable<string> BuildTags()
        {
            yield return "navy";
            yield return "imperial navy";
            yield return "spaceship";
            yield return "starship";
            yield return "vessel";
            yield return "void";
            yield return "voidborn";
            yield return "military";
            yield return "space";
            yield return "veteran";
            yield return "war";
            yield return "warp";
        }
    }
}
