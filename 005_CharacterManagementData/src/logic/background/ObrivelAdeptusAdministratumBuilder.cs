/*
 * Defines the background named "Adeptus Administratum", although the class name carries the
 * Obrivel prefix. It is the only concrete builder here declared public; the others are internal.
 * It offers one aptitude group, one skill group and one talent group, and forces three skills, two
 * of them bound to a string. It has one skill type without a speciality and no forced talents.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.background
{
    public class ObrivelAdeptusAdministratumBuilder : BackgroundBuilderBase
    {
        protected override string GetStepName()
        {
            return "Adeptus Administratum";
        }
        
        
        protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
        {
            yield return new AptitudeBaseData[]
            {
                new(AptitudeType.KNOWLEDGE),
                new(AptitudeType.SOCIAL)
            };
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            // One group: Commerce or Medicae. The medical and trade words among the tags below
            // match these two alternatives.
            yield return new SkillBaseData[]
            {
                GetSkillByType(SkillType.COMMERCE),
                GetSkillByType(SkillType.MEDICAE)
            };
        }
        
        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            // The same Las or Solid Projectile weapon-training group that the Average Citizen
            // builder offers.
            yield return new IOneOrMoreTalents[]
            {
                GetTalentByName("Weapon Training", "Las"),
                GetTalentByName("Weapon Training", "Solid Projectile")
            };
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return GetSkillByType(SkillType.LOGIC);
            yield return GetSkillByType(SkillType.COMMON_LORE, "Adeptus Administratum");
            // Linguistics is bound to "High Gothic" through the extra string.
            yield return GetSkillByType(SkillType.LINGUISTICS, "High Gothic");
        }
        
        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            // No forced talents; returns null.
            return null;
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            // Only one skill type is returned here, Scholastic Lore without a speciality.
            yield return GetSkillLackingSpecialityByType(SkillType.SCHOLASTIC_LORE);
        }
        
        protected override string GetBonus()
        {
            return "An Adeptus Administratum character gains a +10 bonus to Influence tests when trying to acquire an item.";
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "bureaucrat";
            yield return "scribe";
            yield return "bureaucracy";
            yield return "scholar";
            yield return "lore";
            yield return "knowledge";
            yield return "official";
            yield return "physician";
            yield return "medic";
            yield return "medicae";
            yield return "medicine";
            yield return "trader";
            yield return "trade";
            yield return "commerce";
            yield return "administration";
            yield return "archivist";
        }
    }
}
