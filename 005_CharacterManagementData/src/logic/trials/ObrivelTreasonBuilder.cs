/*
 * Defines the Obrivel "Treason" trial: a forced Light Sleeper talent, a forced Perception skill,
 * and an Insanity Points roll described as 1d5. Its points record is built the same way as in
 * Cautious Moves and Rogue Planet, with INSANITY, 0 and RollType.D5.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    internal class ObrivelTreasonBuilder : TrialsBuilderBase
    {
        protected override void BuildAdditionalText()
        {
            // Keep this "1d5" in step with RollType.D5 in BuildCreationPointsData, which states
            // the same roll for the program.
            _stepToBuild.Additional = "You gain 1d5 Insanity Points";
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            return null;
        }

        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            // This is the same talent that Calamity forces, and the lookup is deferred until the
            // sequence is enumerated.
            yield return CommonCreationStepBuilder.GetTalentByName("Light Sleeper");
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.PERCEPTION);
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            return null;
        }

        protected sealed override CreationPointsData BuildCreationPointsData()
        {
            // Sealed, and a new points object is built on every call.
            return new(PointsChoiceType.INSANITY, 0, RollType.D5);
        }

        protected override string GetStepName()
        {
            return "Treason";
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "betrayal";
            yield return "treachery";
            yield return "deception";
            yield return "mutiny";
        }
    }
}
