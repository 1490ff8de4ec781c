/*
 * Describes the Astropath career for the shared creation-step builder: no aptitude or skill
 * choices, four forced aptitudes, two forced skills, one three-way Weapon Training choice, and
 * search tags. It does not override BuildBonus, so CareerBuilderBase returns the Additional text
 * set in BuildAdditionalText. The step's Bonus therefore equals that same sentence, and
 * BonusChoices stays null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.career
{
    internal class AstropathBuilder : CareerBuilderBase
    {
        protected override string GetStepName()
        {
            return "Astropath";
        }

        protected override void BuildAdditionalText()
        {
            _stepToBuild.Additional = "You gain Psyker and Astropath elite advances";
        }

        protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
        {
            return null;
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            return null;
        }

        /// <summary>
        /// A single choice group of three Weapon Training talents, each already fixed to a
        /// speciality, unlike the speciality-less lookups other careers use.
        /// </summary>
        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            yield return
            [
                CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Las"),
                CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Solid Projectile"),
                CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Low-Tech")
            ];
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new(AptitudeType.WILLPOWER);
            yield return new(AptitudeType.PERCEPTION);
            yield return new(AptitudeType.PSYKER);
            yield return new(AptitudeType.KNOWLEDGE);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // Psyniscience is looked up without a speciality argument, while Forbidden Lore below
            // is narrowed to Psykers.
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.PSYNISCIENCE);
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.FORBIDDEN_LORE, "Psykers");
        }

        /// <summary>
        /// Returns null because this career takes Weapon Training through BuildChoiceTalents, where
        /// the speciality is already set.
        /// </summary>
        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            return null;
        }

        protected override int[] BuildXpCosts()
        {
            return null;
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "astra telepathica";
            yield return "psyker";
            yield return "sanctioned";
            yield return "sanctioned psyker";
            yield return "psychic";
            yield return "warp";
        }
    }
}
