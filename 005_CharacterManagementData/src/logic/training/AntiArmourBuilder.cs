/*
 * Describes the Anti-Armour training step, with one forced lore skill, one forced talent and a
 * bonus text. Every remaining hook returns null, and the two sealed overrides keep any subclass
 * from supplying characteristic modifiers or talent choices.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.training
{
    internal class AntiArmourBuilder : TrainingBuilderBase
    {
        protected override string GetStepName() => "Anti-Armour";

        protected sealed override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() => null;
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() => null;

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() => null;

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // The second argument names the lore subject, so the skill is looked up by both its
            // type and the text "Tech".
            yield return GetSkillByType(SkillType.SCHOLASTIC_LORE, "Tech");
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            yield return GetTalentByName("Tank Hunter");
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() => null;

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() => null;

        protected override string GetTrainingBonus() => $"Members of Anti-Armour regiments add an additional amount to the Penetration of their weapons equal to their Degrees of Success on the attack roll when attacking vehicles.";
    }
}
