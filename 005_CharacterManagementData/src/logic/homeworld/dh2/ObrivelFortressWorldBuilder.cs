/*
 * Defines the Fortress World homeworld for HomeworldBuilderBase. Its members are in a different
 * order from its sibling builders, which has no effect because each one is a separate override the
 * base calls on its own. The builder yields BS and T modifiers requested with true and a Fel
 * modifier requested with false. It also yields the Ballistic Skill aptitude, the Linguistics (Low
 * Gothic) skill and one talent choice group. Wounds 8 and fate 3 are written onto _stepToBuild.
 * Forced talents are null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.dh2
{
    class ObrivelFortressWorldBuilder : HomeworldBuilderBase
    {
        protected override void BuildBasicFate()
        {
            this._stepToBuild.FateModifier = 3;
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // The order of yields is the order callers receive, whatever the member order of the
            // class.
            yield return GetCharacteristicModifier(CharacteristicType.BS, true);
            yield return GetCharacteristicModifier(CharacteristicType.T, true);
            yield return GetCharacteristicModifier(CharacteristicType.Fel, false);
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 8;
        }

        /// <summary>
        /// Not sealed, because this builder is one of those that actually offer a choice.
        /// </summary>
        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            // A single group with two alternatives, Nerves of Steel and Sprint, each looked up
            // lazily by name when the sequence is enumerated. The trailing comma after the second
            // entry does not add a third element.
            yield return new IOneOrMoreTalents[]
            {
                CommonCreationStepBuilder.GetTalentByName("Nerves of Steel"),
                CommonCreationStepBuilder.GetTalentByName("Sprint"),
            };
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.BallisticSkill);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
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
            // Describes the same two talents yielded by BuildChoiceTalents, and the two must be
            // kept in agreement by hand.
            return "All fortress worlders start with one of the following talents: Nerves of Steel or Sprint.";
        }

        protected override string GetStepName() => "Fortress World";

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
