/*
 * Describes the Frontier World homeworld as fixed values returned from builder hooks: name, rule
 * text, Ballistic Skill, Perception and Fellowship entries, the Ballistic Skill aptitude, wound
 * and fate numbers, and tags. The skill, talent and talent-choice hooks return null instead of
 * empty sequences.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.homeworld.dh2
{
    internal class FrontierWorldBuilder : HomeworldBuilderBase
    {
        protected override string GetStepName()
        {
            return "Frontier World";
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.BALLISTIC_SKILL);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.PERCEPTION);
            // Fellowship is third and is the only entry passing false.
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.FELLOWSHIP, false);
        }
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.BALLISTIC_SKILL);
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
            // The Tech-Use bonuses are stated only in this text; this class sets no test
            // modifiers.
            return "A frontier world character gains a +20 bonus to Tech-Use tests when applying personal weapon modifications, and a + 10 bonus when repairing damaged items.";
        }

        protected override void BuildWoundsModifier()
        {
            // Stored on the shared _stepToBuild rather than returned, so it only works once that
            // step object exists.
            _stepToBuild.WoundsModifier = 7;
        }

        protected override void BuildBasicFate()
        {
            _stepToBuild.FateModifier = 3;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            // Yields one threshold, 7.
            yield return 7;
        }

        /// <summary>
        /// Ten lowercase keywords, yielded lazily in this order.
        /// </summary>
        protected override IEnumerable<string> BuildTags()
        {
            yield return "outlaw";
            yield return "bounty hunter";
            yield return "bandit";
            yield return "criminal";
            yield return "scum";
            yield return "renegade";
            yield return "explorator";
            yield return "traveller";
            yield return "explorer";
            yield return "self-preservation";
        }
    }
}
