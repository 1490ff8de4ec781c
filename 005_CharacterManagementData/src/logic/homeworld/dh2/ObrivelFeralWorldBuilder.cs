/*
 * Defines the Feral World homeworld as fixed data by overriding the hooks of HomeworldBuilderBase.
 * The data is three characteristic modifiers, one aptitude, a wounds and a fate value, one fate
 * threshold, a rules-text bonus and search tags. The sequence hooks are iterators, so their bodies
 * run only when the base enumerates them. The two void hooks instead write straight onto the step
 * object the base keeps in _stepToBuild. Skills, forced talents and talent choices are all
 * returned as null, not as empty sequences.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.dh2
{
    class ObrivelFeralWorldBuilder : HomeworldBuilderBase
    {
        protected override string GetStepName() => "Feral World";

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // The two leading modifiers pass true and the last one passes false. That flag is the
            // only difference in how they are requested, and callers see them in this yield order.
            yield return GetCharacteristicModifier(CharacteristicType.S, true);
            yield return GetCharacteristicModifier(CharacteristicType.T, true);
            yield return GetCharacteristicModifier(CharacteristicType.Influence, false);
        }

        /// <summary>
        /// Sealed, so a class deriving from this builder cannot bring back talent choices. Null
        /// stands for "no choice groups".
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
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override string GetHomeworldBonus()
        {
            return "In the hands of a feral world character, any Low-Tech weapon loses the Primitive quality (if it had it) and gains the Proven(3) quality.";
        }

        protected override void BuildWoundsModifier()
        {
            // Assigns rather than yields, so _stepToBuild must already hold a step when the base
            // calls this hook.
            this._stepToBuild.WoundsModifier = 9;
        }

        protected override void BuildBasicFate()
        {
            this._stepToBuild.FateModifier = 2;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 3;
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "primitive";
            yield return "nature";
            yield return "animals";
            yield return "beasts";
            yield return "wildernesses";
            yield return "hunter";
            yield return "tribal";
            yield return "huntsman";
        }
    }
}
