/*
 * Describes the Feral World homeworld through builder overrides: name, rule text, Strength,
 * Toughness and Influence entries, the Toughness aptitude, wound and fate numbers, and tags. The
 * skill, talent and talent-choice hooks return null. Unlike most of its neighbours, the class is
 * public.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.homeworld.dh2
{
    /// <summary>
    /// Being public requires HomeworldBuilderBase to be at least as accessible, or the compiler
    /// rejects it.
    /// </summary>
    public class FeralWorldBuilder : HomeworldBuilderBase
    {
        protected override string GetStepName()
        {
            return "Feral World";
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.STRENGTH);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.TOUGHNESS);
            // Influence is the third entry and takes the explicit false flag that the first two
            // omit.
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.INFLUENCE, false);
        }
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.TOUGHNESS);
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
            // The Low-Tech weapon rule is carried only as descriptive text; no weapon data is set
            // here.
            return "In the hands of a feral world character, any Low-Tech weapon loses the Primitive quality (if it had it) and gains the Proven(3) quality.";
        }

        protected override void BuildWoundsModifier()
        {
            _stepToBuild.WoundsModifier = 9;
        }

        protected override void BuildBasicFate()
        {
            _stepToBuild.FateModifier = 2;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            // Yields one threshold, 3, so the resulting sequence has exactly one element.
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
