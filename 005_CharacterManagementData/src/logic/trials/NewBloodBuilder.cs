/*
 * Defines the "New Blood" trial. The additional text records a Profit Factor gain and a Nobility
 * enemy, the one grant is a Common Lore skill fetched through GetSkillLackingSpecialityByType, and
 * the tags cover both wealth and enmity. Every other skill and talent hook returns null, and
 * BuildForcedSkills is left to the base class.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    internal class NewBloodBuilder : TrialsBuilderBase
    {
        protected override string GetStepName()
        {
            return "New Blood";
        }

        protected override void BuildAdditionalText()
        {
            _stepToBuild.Additional = "You gain 1 Profit Factor and an Enemy in the form of Nobility";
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
            return null;
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            // This lookup differs from the GetSkillByType calls that other trials use for forced
            // skills, and it runs lazily each time the sequence is enumerated.
            yield return CommonCreationStepBuilder.GetSkillLackingSpecialityByType(SkillType.COMMON_LORE);
        }

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            return null;
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "elite";
            yield return "rogue trader";
            yield return "wealthy";
            yield return "warrant of trade";
            yield return "influencial";
            yield return "rich";
            yield return "rival";
            yield return "rivals";
            yield return "enemy";
            yield return "opponent";
            yield return "adversary";
        }
    }
}
