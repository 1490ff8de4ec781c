/*
 * Describes the Warp Incursion trial: two forced talents, a Corruption points roll on a d5, an
 * additional text stating that roll, and six tags. All other hooks return null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    internal class WarpIncursionBuilder : TrialsBuilderBase
    {
        protected override string GetStepName() => "Warp Incursion";

        /// <summary>
        /// The text restates in prose the Corruption d5 roll from BuildCreationPointsData. The two
        /// are set independently and must be changed together.
        /// </summary>
        protected override void BuildAdditionalText() => _stepToBuild.Additional = "You gain 1d5 Corruption Points";

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() => null;
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() => null;

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            yield return GetTalentByName("Deny the Witch");
            yield return GetTalentByName("Hardened Soul");
        }
        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() => null;

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() => null;

        /// <summary>
        /// This sealed override replaces the base's Empty default with the Corruption type and a D5
        /// roll.
        /// </summary>
        protected sealed override CreationPointsData BuildCreationPointsData() => new CreationPointsData(PointsChoiceType.CORRUPTION, 0, RollType.D5);

        protected override IEnumerable<string> BuildTags()
        {
            // The singular and plural forms, and "corruption" and "corrupted", are each listed as
            // separate tags.
            yield return "daemon";
            yield return "daemons";
            yield return "chaos";
            yield return "horror";
            yield return "corruption";
            yield return "corrupted";
        }
    }
}
