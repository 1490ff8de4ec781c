/*
 * Defines the Frontier World homeworld for HomeworldBuilderBase as a set of constant answers. It
 * yields BS and Perception modifiers requested with true and Fel with false, the Ballistic Skill
 * aptitude and the Linguistics (Low Gothic) skill. It writes wounds 7 and fate 3 into the step
 * held in _stepToBuild, and its fate threshold is 7. Talent choices and forced talents are null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.dh2
{
    class ObrivelFrontierWorldBuilder : HomeworldBuilderBase
    {
        protected override string GetStepName() => "Frontier World";

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // The boolean separates the two leading modifiers from the trailing Fel one; no other
            // argument differs.
            yield return GetCharacteristicModifier(CharacteristicType.BS, true);
            yield return GetCharacteristicModifier(CharacteristicType.Perception, true);
            yield return GetCharacteristicModifier(CharacteristicType.Fel, false);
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
            yield return new AptitudeBaseData(AptitudeType.BallisticSkill);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // The call is deferred until enumeration, as with every iterator in this class.
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Linguistics, "Low Gothic");
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override string GetHomeworldBonus()
        {
            // The +20 and +10 test bonuses here live only in this text. No hook in this builder
            // turns them into modifier data, so editing the numbers changes only what is
            // displayed.
            return "A frontier world character gains a +20 bonus to Tech-Use tests when applying personal weapon modifications, and a + 10 bonus when repairing damaged items.";
        }

        protected override void BuildWoundsModifier()
        {
            this._stepToBuild.WoundsModifier = 7;
        }

        protected override void BuildBasicFate()
        {
            this._stepToBuild.FateModifier = 3;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 7;
        }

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
