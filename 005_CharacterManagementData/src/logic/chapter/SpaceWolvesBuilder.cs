/*
 * Gives one chapter's creation data and is the only builder here that also overrides the trait
 * hook and the step-restriction hook. It grants Perception and Melee aptitudes, +5 Perception, +5
 * Strength and the Dark Sight trait. It also returns a request that ties the advanced racial stage
 * to "Apothecary". Choices, skills and talents are null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.chapter
{
    /// <summary>
    /// Unlike the other chapter builders, this class is public and sealed, so code outside this
    /// assembly can refer to it but cannot derive from it.
    /// </summary>
    public sealed class SpaceWolvesBuilder : ChapterBuilderBase
    {
        protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
        {
            return null;
        }

        protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.PERCEPTION);
            yield return new AptitudeBaseData(AptitudeType.MELEE);
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // Perception is raised as a characteristic here and also granted as an aptitude above;
            // the two are different enum types.
            yield return new CharacteristicModifierData(CharacteristicType.PERCEPTION, 5);
            yield return new CharacteristicModifierData(CharacteristicType.STRENGTH, 5);
        }

        protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
        {
            return null;
        }

        protected override string? GetChapterBonus()
        {
            // Verbatim literal: the embedded line break separates the two bullets exactly as
            // typed.
            return @"- Animal Senses: Gains +20 to Perception tests based on smell and gains Dark Sight Trait.
- TheGreat Saga: May use Fate point to automatically pass Fear or Pinning test with DoS equal to his WP bonus.";
        }
        /// <summary>
        /// Yields the Dark Sight trait as data, matching the Dark Sight Trait named in the bonus
        /// text above.
        /// </summary>
        protected override IEnumerable<TraitBaseData>? BuildForcedTraits()
        {
            yield return new TraitBaseData(TraitType.DARK_SIGHT);
        }

        protected override string GetStepName()
        {
            return "Space Wolves";
        }

        public override StandardAvailableStepChoicesRequest? BuildOtherStepChoicesRestriction()
        {
            // A new request is built on each call. It names the STEP_ADVANCED_RACIAL stage and a
            // one-element collection holding "Apothecary"; the collection expression creates that
            // collection at the call.
            return new StandardAvailableStepChoicesRequest(CreationStage.STEP_ADVANCED_RACIAL, ["Apothecary"]);
        }
    }
}
