/*
 * Defines the "Ship-Lorn" trial: a forced Scholastic Lore skill and one talent choice between Die
 * Hard and Jaded, with "None" as additional text. Like Obrivel Calamity, it leaves
 * BuildChoiceTalents unsealed, so a subclass could replace the choice.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    internal class ShipLornBuilder : TrialsBuilderBase
    {
        protected override string GetStepName()
        {
            return "Ship-Lorn";
        }

        protected override void BuildAdditionalText()
        {
            _stepToBuild.Additional = "None";
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            return null;
        }

        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            // A single yielded array means this step offers one choice of two talents. Jaded also
            // appears in the Obrivel Calamity choice.
            yield return
            [
                CommonCreationStepBuilder.GetTalentByName("Die Hard"),
                CommonCreationStepBuilder.GetTalentByName("Jaded")
            ];
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // Yields lazily, so the skill is looked up again on every enumeration.
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SCHOLASTIC_LORE);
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
            yield return "vessel";
            yield return "starship";
            yield return "spaceship";
            yield return "disaster";
            yield return "shipwreck";
            yield return "mutiny";
            yield return "void";
            yield return "space";
        }
    }
}
