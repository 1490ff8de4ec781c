/*
 * Defines the Imperial World homeworld for HomeworldBuilderBase. It is the only builder here with
 * a single characteristic modifier, and its forced skills and forced talent carry the bonus
 * described in the text. It yields WP requested with true, the Willpower aptitude, three skills
 * (two Common Lore entries and Linguistics) and the Hatred (Mutants) talent. Wounds 8 and fate 3
 * are written onto _stepToBuild, and the threshold is 9. Talent choices are null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.dh2
{
    class ObrivelImperialWorldBuilder : HomeworldBuilderBase
    {
        protected override void BuildBasicFate()
        {
            this._stepToBuild.FateModifier = 3;
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // One modifier only, flagged true, with no false-flagged counterpart as the other
            // builders have.
            yield return GetCharacteristicModifier(CharacteristicType.WP, true);
        }

        /// <summary>
        /// Returns null without being sealed, so a subclass could still override this and offer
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
            yield return new AptitudeBaseData(AptitudeType.Willpower);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // The first two skills are the Common Lore ranks named in the bonus text. Both are
            // looked up with the same SkillType and differ only in their specialization string.
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Commonlore, "Imperium");
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Commonlore, "Imperial Creed");
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Linguistics, "Low Gothic");
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            // This is the Hatred (Mutants) talent from the bonus text, resolved by name and
            // specialization when enumerated.
            yield return CommonCreationStepBuilder.GetTalentByName("Hatred", "Mutants");
        }

        protected override void BuildWoundsModifier()
        {
            this._stepToBuild.WoundsModifier = 8;
        }

        protected override string GetHomeworldBonus()
        {
            // Mirrors BuildForcedSkills and BuildForcedTalents. If those change, this text must be
            // changed by hand.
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
