/*
 * Defines the "Heretek" background. It has one aptitude group, two skill groups, one forced skill,
 * one forced talent and two skill types looked up without a speciality. Like the Adeptus
 * Mechanicus builder, it also overrides the base's default BuildForcedTraits to add Mechanicus
 * implants. All sequence overrides except BuildChoiceTalents are iterators, so their lookups run
 * only on enumeration.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.background
{
    internal class HeretekBuilder : BackgroundBuilderBase
    {
        protected override string GetStepName()
        {
            return "Heretek";
        }
        
        
        protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
        {
            yield return new AptitudeBaseData[]
            {
                new(AptitudeType.FINESSE),
                new(AptitudeType.TECH)
            };
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            yield return new SkillBaseData[]
            {
                GetSkillByType(SkillType.DECEIVE),
                GetSkillByType(SkillType.INQUIRY)
            };
            // The second skill group, Medicae or Security, is yielded after Deceive or Inquiry.
            yield return new SkillBaseData[]
            {
                GetSkillByType(SkillType.MEDICAE),
                GetSkillByType(SkillType.SECURITY)
            };
        }
        
        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return GetSkillByType(SkillType.TECH_USE);
        }
        
        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            yield return GetTalentByName("Weapon Training", "Solid Projectile");
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            // Forbidden Lore comes without a speciality here, while the bonus text below speaks of
            // Forbidden Lore specialisations.
            yield return GetSkillLackingSpecialityByType(SkillType.FORBIDDEN_LORE);
            yield return GetSkillLackingSpecialityByType(SkillType.TRADE);
        }
        
        protected override string GetBonus()
        {
            // The base class only stores this as text on the step; nothing in this builder applies
            // the +20.
            return "When a Heretek makes a Tech-Use test to comprehend, use, repair, or modify an unfamiliar device, he gains a +20 bonus if he has one or more relevant Forbidden Lore skill specialisations at Rank 1 or higher.";
        }

        protected override IEnumerable<TraitBaseData> BuildForcedTraits()
        {
            // The trait is built directly from its enum value, not through a lookup helper as the
            // skills and talents are.
            yield return new TraitBaseData(TraitType.MECHANICUS_IMPLANTS);
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "tech";
            yield return "machine";
            yield return "machines";
            yield return "technology";
            yield return "heresy";
            yield return "tech-heresy";
        }
    }
}
