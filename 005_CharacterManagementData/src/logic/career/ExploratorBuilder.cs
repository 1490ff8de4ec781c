/*
 * Describes the Explorator career for the shared creation-step builder. It forces four aptitudes,
 * two Mechanicus skills and the bionics trait, and offers one Weapon Training choice among three
 * fixed specialities. It pairs three bonus options with three XP costs for improving implant
 * quality. It overrides BuildForcedTraits and BuildXpCosts, which other careers here leave null,
 * and its BuildBonus template names the spent XP through the placeholder.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.career
{
    public class ExploratorBuilder : CareerBuilderBase
    {
        protected override string GetStepName()
        {
            return "Explorator";
        }

        protected override void BuildAdditionalText()
        {
            _stepToBuild.Additional = "You gain Mechanicus Implants traits. You may also select up to two additional common-Craftmanship" +
                " bionic implants. The quality of one of this bionic implants may be improved by " +
                "up to two levels, each increase costing 200 additional XP.";
        }

        protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
        {
            return null;
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            return null;
        }

        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            // One choice group of three talents already fixed to a speciality, so
            // BuildSpecialityTalents has nothing to add.
            yield return 
            [
                CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Las"),
                CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Solid Projectile"),
                CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Low-tech")
            ];
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new(AptitudeType.INTELLIGENCE);
            yield return new(AptitudeType.TOUGHNESS);
            yield return new(AptitudeType.TECH);
            yield return new(AptitudeType.KNOWLEDGE);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Adeptus Mechanicus");
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.LINGUISTICS, "Techna Lingua");
        }

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            return null;
        }

        /// <summary>
        /// Overrides the base default of null. BIONICS is the only trait this career grants.
        /// </summary>
        protected override IEnumerable<TraitBaseData> BuildForcedTraits()
        {
            yield return new TraitBaseData(TraitType.BIONICS);
        }

        /// <summary>
        /// Positions match BuildXpCosts. The rule allows up to two quality levels at 200 XP each,
        /// so 0, 1 or 2 levels give "0 XP", "200 XP" and "400 XP".
        /// </summary>
        protected override IEnumerable<string> BuildBonusChoices()
        {
            yield return "0 XP";
            yield return "200 XP";
            yield return "400 XP";
        }

        /// <summary>
        /// The placeholder marks where the chosen option text, such as "200 XP", belongs in the
        /// sentence.
        /// </summary>
        public override string BuildBonus()
        {
            return $"You selected up to two additional common-Craftmanship bionic implants and spent {CommonCreationStepChoicesSet.BonusChoicePlaceholder} on improving their quality.";
        }

        /// <summary>
        /// Kept index-aligned with BuildBonusChoices: index 2 is 2 levels × 200 XP = 400, matching
        /// "400 XP". Changing either list means changing both.
        /// </summary>
        protected override int[] BuildXpCosts()
        {
            return [0, 200, 400];
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "archeotech";
            yield return "tech";
            yield return "tech-priest";
            yield return "omnissiah";
            yield return "machine";
            yield return "machines";
            yield return "machine god";
            yield return "technology";
            yield return "scholar";
            yield return "lore";
            yield return "scientist";
            yield return "science";
            yield return "knowledge";
            yield return "explorer";
            yield return "exploration";
            yield return "quest for knowledge";
        }
    }
}
