/*
 * Defines the Imperial World homeworld step: a single +3 Willpower modifier with no negative one,
 * fate modifier 3 with one fate threshold of 9, wounds modifier 8 and the Social aptitude. Its
 * forced skills and forced talent back the bonus text, and it offers no talent choice.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.rt2
{
    internal class ImperialWorldBuilder : HomeworldBuilderBase
    {

        protected override void BuildBasicFate() => _stepToBuild.FateModifier = 3;

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // The only entry; unlike the other homeworlds here, no characteristic is reduced.
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Willpower, true);
        }

        /// <summary>
        /// Not sealed, unlike several sibling builders, so a subclass could still supply talent
        /// choices.
        /// </summary>
        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 9;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.Social);
        }

        /// <summary>
        /// Yields three skills: the two Common Lore entries named in the bonus text plus the same
        /// Low Gothic language skill the other rt2 builders force.
        /// </summary>
        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return GetSkillByType(SkillType.Common_Lore, "Imperium");
            yield return GetSkillByType(SkillType.Common_Lore, "Imperial Creed");
            yield return GetSkillByType(SkillType.Language, "Low Gothic");
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            // Hatred with Mutants as the second argument, the talent that the bonus text promises.
            yield return GetTalentByName("Hatred", "Mutants");
        }

        protected override void BuildWoundsModifier() => _stepToBuild.WoundsModifier = 8;

        protected override string GetHomeworldBonus()
        {
            return "An imperial world character begins with one Rank in the Common Lore (Imperium) and Common Lore (Imperial Creed) skills, and starts with the Hatred (Mutants) talent.";
        }

        protected override string GetStepName() => "Imperial World";

        protected override IEnumerable<string> BuildTags()
        {
            yield return "common";
            yield return "typical";
            yield return "universal";
            yield return "regular";
            yield return "urban";
            yield return "ordinary";
        }
    }
}
