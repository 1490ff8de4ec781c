/*
 * Defines the Obrivel "Forbidden Knowledge" trial. It offers one skill choice among four Forbidden
 * Lore variants, grants a forced Paranoia talent, and records a GM-chosen enemy only as text.
 * Talent choices and speciality hooks return null, and BuildForcedSkills is left to the base
 * class.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    internal class ObrivelForbiddenKnowledgeBuilder : TrialsBuilderBase
    {
        protected override string GetStepName()
        {
            return "Forbidden Knowledge";
        }

        protected override void BuildAdditionalText()
        {
            _stepToBuild.Additional = "You gain an Enemy chosen by GM";
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            // A single yielded array forms one choice of four options. Each entry calls
            // GetSkillByType with the same type and a different second argument: Daemonology,
            // Warp, Psykers or Heresy.
            yield return new SkillBaseData[]
            {
                CommonCreationStepBuilder.GetSkillByType(SkillType.FORBIDDEN_LORE, "Daemonology"),
                CommonCreationStepBuilder.GetSkillByType(SkillType.FORBIDDEN_LORE, "Warp"),
                CommonCreationStepBuilder.GetSkillByType(SkillType.FORBIDDEN_LORE, "Psykers"),
                CommonCreationStepBuilder.GetSkillByType(SkillType.FORBIDDEN_LORE, "Heresy")
            };
        }

        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            // This is the same forced talent that Cautious Moves grants, and it is looked up
            // lazily on enumeration.
            yield return CommonCreationStepBuilder.GetTalentByName("Paranoia");
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            return null;
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "enemy";
            yield return "daemon";
            yield return "daemons";
            yield return "chaos";
            yield return "heresy";
            yield return "warp";
            yield return "psyker";
            yield return "psykers";
            yield return "psychic";
        }
    }
}
