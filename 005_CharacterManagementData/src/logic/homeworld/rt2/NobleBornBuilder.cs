/*
 * Defines the Noble Born homeworld step with +3 Fellowship and Perception and -3 Willpower in the
 * label-less form, fate modifier 4 with one fate threshold of 10, and wounds modifier 9. It also
 * grants the Tactics aptitude, the Low Gothic language skill and tags about wealth and nobility.
 * It neither offers nor forces a talent; the Profit Factor and Enemy effects exist only in the
 * bonus text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.rt2
{
    internal class NobleBornBuilder : HomeworldBuilderBase
    {

        protected override string GetStepName() => "Noble Born";

        /// <summary>
        /// Fate modifier 4 is the highest set by the rt2 builders that define their own fate.
        /// </summary>
        protected override void BuildBasicFate() => _stepToBuild.FateModifier = 4;

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Fellowship, true);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Perception, true);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Willpower, false);
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            // Threshold 10, the largest single threshold among these homeworlds.
            yield return 10;
        }

        /// <summary>
        /// Sealed, so ObrivelNobleBornBuilder also has no talent choice.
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

        protected override void BuildWoundsModifier() => _stepToBuild.WoundsModifier = 9;

        protected override string GetHomeworldBonus()
        {
            // The Profit Factor rule, with its minimum reduction of 1, is descriptive text only;
            // nothing in this builder applies it.
            return "The character's team gains +1 Profit Factor. However, the character gains an Enemy chosen by GM. Also, any time a noble born character would reduce his Profit Factor, he reduces it by 1 less (to a minimum reduction of 1).";
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "elite";
            yield return "wealthy";
            yield return "family";
            yield return "inheritance";
            yield return "descendant";
            yield return "influencial";
            yield return "rich";
            yield return "noble";
            yield return "nobleborn";
            yield return "nobility";
            yield return "highborn";
            yield return "privileged";
            yield return "luxury";
            yield return "aristocrat";
        }
    }
}
