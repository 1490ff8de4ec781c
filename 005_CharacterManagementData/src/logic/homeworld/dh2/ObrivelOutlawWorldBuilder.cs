/*
 * Defines the Outlaw World homeworld for HomeworldBuilderBase. It yields Fel and Perception
 * modifiers requested with true and an S modifier requested with false, the Perception aptitude
 * and two skills (Commerce and Linguistics). It writes wounds 8 and fate 2 onto _stepToBuild, with
 * a threshold of 9. Talent choices and forced talents are null. Only the Commerce rank from the
 * bonus text exists as data; the characteristic substitution exists only as text.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.dh2
{
    class ObrivelOutlawWorldBuilder : HomeworldBuilderBase
    {
        protected override void BuildBasicFate()
        {
            this._stepToBuild.FateModifier = 2;
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifier(CharacteristicType.Fel, true);
            yield return GetCharacteristicModifier(CharacteristicType.Perception, true);
            yield return GetCharacteristicModifier(CharacteristicType.S, false);
        }

        /// <summary>
        /// Null without the sealed modifier, so a subclass could override it.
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
            yield return new AptitudeBaseData(AptitudeType.Perception);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // Commerce is requested without a specialization, unlike the Linguistics and Common
            // Lore lookups elsewhere, which pass a second string.
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Commerce);
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Linguistics, "Low Gothic");
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override void BuildWoundsModifier()
        {
            this._stepToBuild.WoundsModifier = 8;
        }

        protected override string GetHomeworldBonus()
        {
            // The Strength or Willpower substitution for Commerce tests is prose only; no hook in
            // this builder expresses it.
            return "An Outlaw World character starts at rank 1 (Known) in the Commerce skill, and can use his Strength or Willpower characteristic instead of Intelligence when making Commerce tests.";
        }

        protected override string GetStepName() => "Outlaw World";

        protected override IEnumerable<string> BuildTags()
        {
            yield return "scum";
            yield return "bounty hunter";
            yield return "bandit";
            yield return "criminal";
            yield return "outlaw";
        }
    }
}
