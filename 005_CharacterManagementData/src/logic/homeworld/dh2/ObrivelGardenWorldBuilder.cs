/*
 * Defines the Garden World homeworld for HomeworldBuilderBase. It yields Fel and Ag modifiers
 * requested with true and a T modifier requested with false, the Social aptitude and the
 * Linguistics (Low Gothic) skill. It writes wounds 7 and fate 2 onto _stepToBuild, with a fate
 * threshold of 4. Talent choices and forced talents are null. The halved-duration rule in the
 * bonus text is prose only, with no matching data hook.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.dh2
{
    class ObrivelGardenWorldBuilder : HomeworldBuilderBase
    {
        protected override string GetStepName() => "Garden World";

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // The order matters only as the order the base receives. Fel and Ag carry true; T
            // carries false.
            yield return GetCharacteristicModifier(CharacteristicType.Fel, true);
            yield return GetCharacteristicModifier(CharacteristicType.Ag, true);
            yield return GetCharacteristicModifier(CharacteristicType.T, false);
        }

        /// <summary>
        /// Sealed with a null result, so no talent choice can be offered for this homeworld or any
        /// subclass of it.
        /// </summary>
        protected override sealed IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            // This is the only builder here that grants the Social aptitude.
            yield return new AptitudeBaseData(AptitudeType.Social);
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
            return "A garden world character halves the duration (rounded up) of any result from Shock or Mental Traumas tables.";
        }

        protected override void BuildWoundsModifier()
        {
            // The value is assigned directly, so the step held in _stepToBuild must exist before
            // the base invokes this hook.
            this._stepToBuild.WoundsModifier = 7;
        }

        protected override void BuildBasicFate()
        {
            this._stepToBuild.FateModifier = 2;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 4;
        }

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
