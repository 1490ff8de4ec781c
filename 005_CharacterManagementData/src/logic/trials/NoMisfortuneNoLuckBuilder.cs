/*
 * Defines the "No Misfortune, No Luck" trial, whose only grant is a forced Lip Reading skill. Its
 * additional text is "None" and every talent hook returns null. GetStepName comes after the
 * content hooks here, which changes nothing, because method order inside a C# class has no effect.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    internal class NoMisfortuneNoLuckBuilder : TrialsBuilderBase
    {
        protected override void BuildAdditionalText()
        {
            _stepToBuild.Additional = "None";
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            return null;
        }

        /// <summary>
        /// Sealed, so a subclass cannot supply talent choices for this step.
        /// </summary>
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // This is the same forced skill that High Vendetta grants, and the lookup runs only
            // when the sequence is enumerated.
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.LIP_READING);
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            return null;
        }

        protected override string GetStepName()
        {
            return "No Misfortune, No Luck";
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "unscathed";
            yield return "mundane";
            yield return "tedious";
            yield return "ordinary";
            yield return "unfruitful";
            yield return "uneventful";
            yield return "unproductive";
        }
    }
}
