/*
 * Defines the Fortress World homeworld step, sealed so nothing derives from it. It grants +3
 * Agility and Toughness and -3 Fellowship in the label-less form, fate modifier 3 with one fate
 * threshold of 8, wounds modifier 8, the Defence aptitude, the Low Gothic language skill and
 * military tags. Unlike most homeworlds here, it yields a talent choice that matches its bonus
 * text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.rt2
{
    public sealed class FortressWorldBuilder : HomeworldBuilderBase
    {

        protected override string GetStepName() => "Fortress World";

        protected override void BuildBasicFate() => _stepToBuild.FateModifier = 3;

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Agility, true);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Toughness, true);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Fellowship, false);
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 8;
        }

        /// <summary>
        /// Yields a single array holding both talents, matching the bonus text's one-of-two choice;
        /// each talent is looked up by name with a null second argument.
        /// </summary>
        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            yield return new IOneOrMoreTalents[]
            {
                GetTalentByName("Iron Resolve", null),
                GetTalentByName("Sprint", null)
            };
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.Defence);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return GetSkillByType(SkillType.Language, "Low Gothic");
        }

        /// <summary>
        /// No forced talent; the Fortress World talent comes only through the choice above.
        /// </summary>
        protected override IEnumerable<TalentBaseData> BuildForcedTalents() => null;

        /// <summary>
        /// Wounds modifier 8, one more than the 7 of Battlefleet and Child of Dynasty.
        /// </summary>
        protected override void BuildWoundsModifier() => _stepToBuild.WoundsModifier = 8;

        protected override string GetHomeworldBonus()
        {
            return "All fortress worlders start with one of the following talents: Iron Resolve or Sprint.";
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "war";
            yield return "imperial guard";
            yield return "pdf";
            yield return "army";
            yield return "astra militarum";
            yield return "warrior";
            yield return "military";
            yield return "soldier";
            yield return "veteran";
        }
    }
}
