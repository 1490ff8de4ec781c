/*
 * A shared base for trial steps that fixes most creation-step hooks to null, false, Empty or NONE.
 * A trial then only names itself and supplies its text, talents, skills and tags, and optionally
 * creation points. Its one custom step part is the additional text.
 */
using CharacterData.data.enums;
using CharacterData.io;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    public abstract class TrialsBuilderBase : CommonCreationStepBuilder
    {
        protected abstract void BuildAdditionalText();

        /// <summary>
        /// This is sealed, so every trial reaches its custom step parts only through
        /// BuildAdditionalText.
        /// </summary>
        protected sealed override void BuildCustomStepParts() => BuildAdditionalText();

        protected sealed override bool BuildProvidesWoundsRoll() => false;

        /// <summary>
        /// Unlike the sealed hooks, this one and the hooks for forced skills, choice characteristic
        /// modifiers and creation points keep a default that a subclass may override.
        /// </summary>
        protected override IEnumerable<int> BuildFateThresholds() => null;

        protected sealed override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes() => null;
        protected sealed override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() => null;

        protected sealed override int[] BuildXpCosts() => null;
        protected override IEnumerable<SkillBaseData> BuildForcedSkills() => null;

        protected sealed override IEnumerable<TraitBaseData> BuildForcedTraits() => null;

        protected sealed override IEnumerable<TraitBaseData[]> BuildChoiceTraits() => null;

        protected sealed override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() => null;
        protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers() => null;

        protected override CreationPointsData BuildCreationPointsData() => CreationPointsData.Empty;
        protected sealed override RollType BuildMutationRollType() => RollType.NONE;
    }
}
