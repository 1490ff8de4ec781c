/*
 * Describes the Arch-Militant career for the shared creation-step builder. It overrides the
 * CareerBuilderBase hooks to supply a name, rule text, two aptitude choice pairs, two forced
 * aptitudes, one lore skill, two Weapon Training talents without a speciality, four weapon-class
 * bonus options with a bonus template, and search tags. Iterator methods build fresh objects each
 * time they are enumerated. Hooks that return null add nothing of that kind.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.career
{
    internal class ArchMilitantBuilder : CareerBuilderBase
    {
        protected override string GetStepName()
        {
            return "Arch-Militant";
        }

        protected override void BuildAdditionalText()
        {
            _stepToBuild.Additional = "Choose one class of weapon. Arch-Militant gains +10 to hit, +2 Damage and +2 to initiative when wielding that chosen class of weapon.";
        }

        /// <summary>
        /// Each yielded array is one choice group of two aptitudes, so the career offers two
        /// separate picks: first Ballistic Skill or Weapon Skill, then Finesse or Offence.
        /// </summary>
        protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
        {
            yield return
            [
                new AptitudeBaseData(AptitudeType.BALLISTIC_SKILL),
                new AptitudeBaseData(AptitudeType.WEAPON_SKILL)
            ];
            yield return
            [
                new AptitudeBaseData(AptitudeType.FINESSE),
                new AptitudeBaseData(AptitudeType.OFFENCE)
            ];
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            return null;
        }

        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new(AptitudeType.TOUGHNESS);
            yield return new(AptitudeType.DEFENCE);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "War");
        }

        /// <summary>
        /// Both entries come from the same lookup, so the sequence holds two separate Weapon
        /// Training talents that still lack a speciality.
        /// </summary>
        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            yield return CommonCreationStepBuilder.GetTalentLackingSpecialityByName("Weapon Training");
            yield return CommonCreationStepBuilder.GetTalentLackingSpecialityByName("Weapon Training");
        }

        /// <summary>
        /// These four weapon classes are the options that the BuildBonus template refers to through
        /// its placeholder.
        /// </summary>
        protected override IEnumerable<string> BuildBonusChoices()
        {
            yield return "Melee";
            yield return "Pistol";
            yield return "Basic";
            yield return "Heavy";
        }

        /// <summary>
        /// Replaces the default, which would copy the Additional text. The template leaves
        /// CommonCreationStepChoicesSet.BonusChoicePlaceholder where one of the four classes from
        /// BuildBonusChoices belongs.
        /// </summary>
        public override string BuildBonus()
        {
            return $"You gain +10 to hit, +2 Damage and +2 to initiative when wielding {CommonCreationStepChoicesSet.BonusChoicePlaceholder} weapon.";
        }

        protected override int[] BuildXpCosts()
        {
            return null;
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "fighter";
            yield return "soldier";
            yield return "warrior";
            yield return "military";
            yield return "general";
            yield return "mercenary";
            yield return "army";
            yield return "war";
            yield return "veteran";
            yield return "commander";
            yield return "imperial guard";
            yield return "pdf";
            yield return "astra militarum";
        }
    }
}
