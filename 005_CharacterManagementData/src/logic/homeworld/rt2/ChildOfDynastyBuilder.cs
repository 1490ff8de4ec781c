/*
 * Defines the Child of Dynasty homeworld step on top of HomeworldBuilderBase with fixed data. It
 * grants +3 Fellowship and Intelligence and -3 Toughness in the label-less form, fate modifier 3
 * with one fate threshold of 4, wounds modifier 7, the Leadership aptitude, the Low Gothic
 * language skill and a set of tags. It offers no talent choice and forces no talent; the Ship
 * Points and interaction effects exist only as bonus text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.rt2
{
    internal class ChildOfDynastyBuilder : HomeworldBuilderBase
    {

        protected override string GetStepName() => "Child of Dynasty";

        protected override void BuildBasicFate() => _stepToBuild.FateModifier = 3;

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Fellowship, true);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Intelligence, true);
            // isPositive false turns the shared magnitude into -3 here.
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Toughness, false);
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 4;
        }

        /// <summary>
        /// Sealed, and returns null outright rather than an empty iterator, so
        /// ObrivelChildOfDynastyBuilder and any other subclass also offer no talent choice.
        /// </summary>
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
           return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.Leadership);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return GetSkillByType(SkillType.Language, "Low Gothic");
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents() => null;

        protected override void BuildWoundsModifier() => _stepToBuild.WoundsModifier = 7;

        protected override string GetHomeworldBonus()
        {
            return "The character's team gains +3 Ship Points to spend at ship creation. Also, the character receives +5 to interaction tests with Imperial and Noble persons in a formal setting.";
        }

        /// <summary>
        /// Fifteen tags, yielded in this order; many of them also appear in NobleBornBuilder's
        /// list.
        /// </summary>
        protected override IEnumerable<string> BuildTags()
        {
            yield return "elite";
            yield return "rogue trader";
            yield return "wealthy";
            yield return "luxury";
            yield return "family";
            yield return "inheritance";
            yield return "descendant";
            yield return "warrant of trade";
            yield return "influencial";
            yield return "rich";
            yield return "privileged";
            yield return "noble";
            yield return "nobleborn";
            yield return "nobility";
            yield return "duty-bound";
        }
    }
}
