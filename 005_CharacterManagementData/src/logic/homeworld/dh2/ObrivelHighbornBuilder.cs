/*
 * Defines the Highborn homeworld for HomeworldBuilderBase. It yields Fel and Influence modifiers
 * requested with true and a T modifier requested with false, the Fellowship aptitude and the
 * Linguistics (Low Gothic) skill. It also supplies wounds, fate, one fate threshold, a bonus text
 * and tags. Of all the builders in this document it has the largest fate modifier (4) and the
 * largest threshold (10). Talent choices and forced talents are null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.dh2
{
    class ObrivelHighbornBuilder : HomeworldBuilderBase
    {
        protected override string GetStepName() => "Highborn";

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // Influence appears among the true-flagged modifiers here, while the feral world and
            // penal colony builders request it with false.
            yield return GetCharacteristicModifier(CharacteristicType.Fel, true);
            yield return GetCharacteristicModifier(CharacteristicType.Influence, true);
            yield return GetCharacteristicModifier(CharacteristicType.T, false);
        }

        /// <summary>
        /// Sealed and null, so subclasses cannot introduce talent choices.
        /// </summary>
        protected override sealed IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.Fellowship);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Linguistics, "Low Gothic");
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override string GetHomeworldBonus()
        {
            // The reduced Influence loss is described only in this text, and no data hook enforces
            // it. For example, a loss of 3 becomes 2, while a loss of 1 stays 1 because of the
            // stated minimum.
            return "Any time a highborn character would reduce his Influence, he reduces it by 1 less (to a minimum reduction of 1).";
        }

        protected override void BuildWoundsModifier()
        {
            this._stepToBuild.WoundsModifier = 9;
        }

        protected override void BuildBasicFate()
        {
            // Pairs with the threshold of 10 below; the two values are set separately.
            this._stepToBuild.FateModifier = 4;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 10;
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
        }
    }
}
