/*
 * Defines the "Imperial Guard" background. It has one aptitude group, one skill group, four forced
 * skills and one forced talent, with no talent groups and no speciality skills. The bonus and the
 * tags are fixed strings. The skill and talent lookups sit inside iterators, so they run each time
 * a caller enumerates those sequences.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.background
{
    internal class ImperialGuardBuilder : BackgroundBuilderBase
    {
        protected override string GetStepName()
        {
            return "Imperial Guard";
        }
        
        
        protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
        {
            yield return new AptitudeBaseData[]
            {
                new(AptitudeType.FIELDCRAFT),
                new(AptitudeType.LEADERSHIP)
            };
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            yield return new SkillBaseData[]
            {
                GetSkillByType(SkillType.MEDICAE),
                GetSkillByType(SkillType.OPERATE_SURFACE)
            };
        }
        
        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            // No talent groups; Weapon Training (Las) is forced below instead of offered as an
            // alternative.
            return null;
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return GetSkillByType(SkillType.ATHLETICS);
            yield return GetSkillByType(SkillType.COMMAND);
            // Common Lore is bound to "Imperial Guard" through the extra string, unlike the plain
            // skill lookups around it.
            yield return GetSkillByType(SkillType.COMMON_LORE, "Imperial Guard");
            yield return GetSkillByType(SkillType.NAVIGATE_SURFACE);
        }
        
        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            yield return GetTalentByName("Weapon Training", "Las");
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            // Returns null: this background has no skill types looked up without a speciality.
            return null;
        }
        
        protected override string GetBonus()
        {
            return "When attacking a target that an ally attacked since the end of the Guardsman’s last turn, the Guardsman can re-roll any results of 1 or 2 on damage rolls.";
        }

        protected override IEnumerable<string> BuildTags()
        {
            // Ten lowercase tags, some of them several words long, such as "astra militarum"; they
            // are yielded in this order.
            yield return "war";
            yield return "imperial guard";
            yield return "pdf";
            yield return "army";
            yield return "astra militarum";
            yield return "warrior";
            yield return "military";
            yield return "soldier";
            yield return "veteran";
            yield return "commander";
        }
    }
}
