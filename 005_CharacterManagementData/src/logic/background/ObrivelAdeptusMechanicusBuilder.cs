/*
 * Defines the "Adeptus Mechanicus" background under the Obrivel-prefixed class. It has one
 * aptitude group and a single skill group of four alternatives. It forces five skills, two talents
 * and, like HeretekBuilder, the Mechanicus implants trait, overriding the base's default of null.
 * It has no talent groups and no speciality skills. Its lookups run lazily inside iterators.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.background
{
    internal class ObrivelAdeptusMechanicusBuilder : BackgroundBuilderBase
    {
        protected override string GetStepName()
        {
            return "Adeptus Mechanicus";
        }
        
        
        protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
        {
            yield return new AptitudeBaseData[]
            {
                new(AptitudeType.KNOWLEDGE),
                new(AptitudeType.TECH)
            };
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            // A single group of four skills, not two pairs: Awareness and the three Operate skills
            // all sit in the same array.
            yield return new SkillBaseData[]
            {
                GetSkillByType(SkillType.AWARENESS),
                GetSkillByType(SkillType.OPERATE_SURFACE),
                GetSkillByType(SkillType.OPERATE_AERONAUTICA),
                GetSkillByType(SkillType.OPERATE_VOIDSHIP)
            };
        }
        
        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // The first two forced skills are bound to strings, "Adeptus Mechanicus" and "Techna
            // Lingua"; the other three are plain lookups.
            yield return GetSkillByType(SkillType.COMMON_LORE, "Adeptus Mechanicus");
            yield return GetSkillByType(SkillType.LINGUISTICS, "Techna Lingua");
            yield return GetSkillByType(SkillType.LOGIC);
            yield return GetSkillByType(SkillType.SECURITY);
            yield return GetSkillByType(SkillType.TECH_USE);
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            // Mechadendrite Use is looked up with "Utility" as its second string, in the same way
            // Weapon Training takes a weapon group.
            yield return GetTalentByName("Mechadendrite Use", "Utility");
            yield return GetTalentByName("Weapon Training", "Solid Projectile");
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            return null;
        }
        
        protected override string GetBonus()
        {
            return "An Adeptus Mechanicus character gains a +20 bonus to Influence tests when trying to acquire any cybernetics.";
        }
        
        protected override IEnumerable<TraitBaseData> BuildForcedTraits()
        {
            // The same trait value that HeretekBuilder forces, built directly from the enum.
            yield return new TraitBaseData(TraitType.MECHANICUS_IMPLANTS);
        }

        protected override IEnumerable<string> BuildTags()
        {
            // Twelve lowercase tags, yielded in order.
            yield return "tech";
            yield return "tech-priest";
            yield return "omnissiah";
            yield return "machine";
            yield return "machines";
            yield return "machine god";
            yield return "technology";
            yield return "scholar";
            yield return "lore";
            yield return "knowledge";
            yield return "scientist";
            yield return "science";
        }
    }
}
