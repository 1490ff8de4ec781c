/*
 * Defines the Penal Colony homeworld for HomeworldBuilderBase. Its bonus text is backed by two
 * forced skills and one forced talent. It yields T and Perception modifiers requested with true
 * and an Influence modifier requested with false, the Toughness aptitude, three skills and the
 * Peer (Criminal Cartels) talent. Its wounds value of 10 is the highest among these builders, and
 * it also sets fate 3 and a threshold of 8. Talent choices are null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.dh2
{
    class ObrivelPenalColonyBuilder : HomeworldBuilderBase
    {
        protected override string GetStepName() => "Penal Colony";

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // T and Perception carry true and Influence carries false; the yield order is the
            // order the base sees.
            yield return GetCharacteristicModifier(CharacteristicType.T, true);
            yield return GetCharacteristicModifier(CharacteristicType.Perception, true);
            yield return GetCharacteristicModifier(CharacteristicType.Influence, false);
        }

        /// <summary>
        /// Sealed and null, so no subclass can add talent choices.
        /// </summary>
        protected override sealed IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.Toughness);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // Common Lore (Underworld) and Scrutiny are the two skills from the bonus text;
            // Linguistics between them is the skill most builders here grant. The yield order
            // decides the order the base receives them.
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Commonlore, "Underworld");
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Linguistics, "Low Gothic");
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Scrutiny);
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            // This is the only GetTalentByName call in these builders with a third argument,
            // passed here as true alongside the Criminal Cartels specialization.
            yield return CommonCreationStepBuilder.GetTalentByName("Peer", "Criminal Cartels", true);
        }

        protected override string GetHomeworldBonus()
        {
            // Mirrors BuildForcedSkills and BuildForcedTalents, and has to be edited by hand if
            // they change.
            return "A penal colony character begins with one Rank in the Common Lore (Underworld) and Scrutiny skills, and starts with the Peer (Criminal Cartels) talent.";
        }

        protected override void BuildWoundsModifier()
        {
            this._stepToBuild.WoundsModifier = 10;
        }

        protected override void BuildBasicFate()
        {
            this._stepToBuild.FateModifier = 3;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 8;
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "scum";
            yield return "bandit";
            yield return "criminal";
            yield return "outlaw";
            yield return "thug";
            yield return "gangster";
        }
    }
}
