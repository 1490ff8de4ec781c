/*
 * Describes the Treason trial: one forced talent, one forced skill, an Insanity points roll on a
 * d5 and four tags. It is public and sealed, unlike the internal trial builders beside it.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    public sealed class TreasonBuilder : TrialsBuilderBase
    {
        /// <summary>
        /// The text repeats the Insanity d5 roll set in BuildCreationPointsData. The two are set
        /// separately, so a change to one has to be copied to the other by hand.
        /// </summary>
        protected override void BuildAdditionalText() => _stepToBuild.Additional = $"You gain 1d5 Insanity Points";

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() => null;
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() => null;

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            yield return GetTalentByName("Keen Intuition");
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return GetSkillByType(SkillType.CHARM);
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() => null;

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() => null;

        /// <summary>
        /// This is sealed and replaces the Empty default from TrialsBuilderBase with the Insanity
        /// type and a D5 roll.
        /// </summary>
        protected sealed override CreationPointsData BuildCreationPointsData() => new CreationPointsData(PointsChoiceType.INSANITY, 0, RollType.D5);
        protected override string GetStepName() => "Treason";

        protected override IEnumerable<string> BuildTags()
        {
            yield return "betrayal";
            yield return "treachery";
            yield return "deception";
            yield return "mutiny";
        }
    }
}
