/*
 * Describes the Garden World homeworld through builder overrides: name, rule text, Fellowship,
 * Agility and Toughness entries, the Social aptitude, wound and fate numbers, and tags. The forced
 * skill, forced talent and talent-choice hooks return null. Every value is a constant.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.homeworld.dh2
{
    internal class GardenWorldBuilder : HomeworldBuilderBase
    {
        protected override string GetStepName()
        {
            return "Garden World";
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.FELLOWSHIP);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.AGILITY);
            // Toughness is the third entry and the only one with the explicit false flag.
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.TOUGHNESS, false);
        }
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.SOCIAL);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override string GetHomeworldBonus()
        {
            // The halved trauma durations and the reduced Insanity cost, 50 XP rather than 100 XP
            // per point, are text only; no cost values are set in this class.
            return "A garden world character halves the duration (rounded up) of any result from Shock Table or Mental Traumas Table, and can remove Insanity points for 50 XP per point rather than the normal 100 XP.";
        }

        protected override void BuildWoundsModifier()
        {
            _stepToBuild.WoundsModifier = 7;
        }

        protected override void BuildBasicFate()
        {
            _stepToBuild.FateModifier = 2;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            // A single threshold, 4.
            yield return 4;
        }

        /// <summary>
        /// Seven keywords in fixed order, regenerated on each enumeration.
        /// </summary>
        protected override IEnumerable<string> BuildTags()
        {
            yield return "nature";
            yield return "beauty";
            yield return "tranquility";
            yield return "elite";
            yield return "wealthy";
            yield return "rich";
            yield return "luxury";
        }
    }
}
