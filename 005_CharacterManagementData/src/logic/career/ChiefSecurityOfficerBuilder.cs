/*
 * Describes the Chief Security Officer career for the shared creation-step builder. The Additional
 * text carries the Fate point and vigil rules. Two aptitude choice pairs and two forced aptitudes
 * set its aptitudes, Awareness is its one forced skill, and two Weapon Training talents are left
 * without a speciality. It has no bonus options or BuildBonus override, so the step's Bonus
 * repeats the Additional text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.career
{
    internal class ChiefSecurityOfficerBuilder : CareerBuilderBase
    {
        protected override void BuildAdditionalText()
        {
            // The rule text is one string joined from literals. Each piece needs its own boundary
            // space, as in "being " and " than", or words run together.
            _stepToBuild.Additional = "In addition to the normal uses of Fate points, you may spend a Fate point to negate being " +
                "Surprised; if it happens at the beginning of combat, you may also receive a bonus to Initiative equal to your Perception bonus for the remainder " +
                "of the combat. Additionally, when a combat starts, you may select a target of your vigil. As long as the distance between you and the target is no more" +
                " than your Perception bonus in metres, the target receives +10 bonus to Evasion, Fear and Pinning tests.";
        }

        /// <summary>
        /// Two separate choice groups: Strength or Toughness, then Fieldcraft or Tech.
        /// </summary>
        protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
        {
            yield return
            [
                new AptitudeBaseData(AptitudeType.STRENGTH),
                new AptitudeBaseData(AptitudeType.TOUGHNESS)
            ];
            yield return
            [
                new AptitudeBaseData(AptitudeType.FIELDCRAFT),
                new AptitudeBaseData(AptitudeType.TECH)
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
            // Perception and Defence are granted outright, alongside the two choice groups above.
            yield return new(AptitudeType.PERCEPTION);
            yield return new(AptitudeType.DEFENCE);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.AWARENESS);
        }

        /// <summary>
        /// Yields the same lookup twice, so the career grants two separate Weapon Training talents
        /// with no speciality yet.
        /// </summary>
        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            yield return CommonCreationStepBuilder.GetTalentLackingSpecialityByName("Weapon Training");
            yield return CommonCreationStepBuilder.GetTalentLackingSpecialityByName("Weapon Training");
        }

        protected override int[] BuildXpCosts()
        {
            return null;
        }

        protected override string GetStepName()
        {
            return "Chief Security Officer";
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "paranoia";
            yield return "paranoid";
            yield return "watchful";
            yield return "mistrustful";
            yield return "suspicious";
            yield return "bodyguard";
            yield return "guard";
            yield return "careful";
        }
    }
}
