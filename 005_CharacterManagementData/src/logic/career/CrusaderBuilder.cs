/*
 * Describes the Crusader career for the shared creation-step builder. It supplies rule text on
 * Baneful Presence immunity and Fate point uses, choices of Strength or Willpower and Leadership
 * or Knowledge, forced Weapon Skill and Offence aptitudes, the Imperial Creed lore skill, two
 * Weapon Training talents without a speciality, and search tags. With no bonus options or
 * BuildBonus override, the step's Bonus repeats the Additional text and BonusChoices stays null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.career
{
    internal class CrusaderBuilder : CareerBuilderBase
    {
        protected override void BuildAdditionalText()
        {
            // Word boundaries between the three joined literals come from the spaces at the start
            // and end of the middle piece.
            _stepToBuild.Additional = "You are Immune to the effects of Baneful Presence. You may also spend a fate point to ignore" +
                " a Fear test, not gain Insanity, not gain Corruption points or resist the effects of any " +
                "single daemonic or psychic attack, effectively allowing you to emerge unscathed, as if by a miracle.";
        }

        /// <summary>
        /// Two choice groups of two aptitudes each, yielded in this order.
        /// </summary>
        protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
        {
            yield return
            [
                new AptitudeBaseData(AptitudeType.STRENGTH),
                new AptitudeBaseData(AptitudeType.WILLPOWER)
            ];
            yield return
            [
                new AptitudeBaseData(AptitudeType.LEADERSHIP),
                new AptitudeBaseData(AptitudeType.KNOWLEDGE)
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
            yield return new(AptitudeType.WEAPON_SKILL);
            yield return new(AptitudeType.OFFENCE);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // Common Lore is narrowed to the Imperial Creed speciality through the base lookup.
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Imperial Creed");
        }

        /// <summary>
        /// Two yields of the same lookup give two separate Weapon Training talents that still lack
        /// a speciality.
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
            return "Crusader";
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "adeptus ministorum";
            yield return "army";
            yield return "ecclesiarchy";
            yield return "faith";
            yield return "imperial creed";
            yield return "military";
            yield return "ministorum";
            yield return "religion";
            yield return "veteran";
            yield return "war";
            yield return "warrior";
            yield return "zealot";
            yield return "zealous";
        }
    }
}
