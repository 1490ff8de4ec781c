/*
 * Defines the "Average Citizen" background for the shared background builder. Each override
 * returns one fixed part of the step: its name, its bonus text, its search tags, the skills given
 * outright and the groups of alternatives. The overrides that return sequences are iterators, so
 * their skill and talent lookups run only when a caller enumerates the result, not when the
 * builder is constructed.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.background
{
    internal class AverageCitizenBuilder : BackgroundBuilderBase
    {
        protected override string GetStepName()
        {
            return "Average Citizen";
        }
        
        
        protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
        {
            // One group holding exactly two aptitudes, Finesse and Defence; a second group would
            // need another yield return.
            yield return new AptitudeBaseData[]
            {
                new(AptitudeType.FINESSE),
                new(AptitudeType.DEFENCE)
            };
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            yield return new SkillBaseData[]
            {
                GetSkillByType(SkillType.SURVIVAL),
                GetSkillByType(SkillType.OPERATE_SURFACE)
            };
        }
        
        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            // Both entries look up "Weapon Training" and differ only in the second string, so this
            // one group offers two variants of the same talent.
            yield return new IOneOrMoreTalents[]
            {
                GetTalentByName("Weapon Training", "Las"),
                GetTalentByName("Weapon Training", "Solid Projectile")
            };
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return GetSkillByType(SkillType.NAVIGATE_SURFACE);
            yield return GetSkillByType(SkillType.INQUIRY);
        }
        
        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            // Returns null rather than an empty sequence: with no yield statement this is an
            // ordinary method, not an iterator.
            return null;
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            // These two skill types go through GetSkillLackingSpecialityByType, unlike the forced
            // skills above, which use GetSkillByType.
            yield return GetSkillLackingSpecialityByType(SkillType.COMMON_LORE);
            yield return GetSkillLackingSpecialityByType(SkillType.TRADE);
        }
        
        protected override string GetBonus()
        {
            return "An Average Citizen can re-roll any Trade test, and can substitute his corresponding Characteristic bonus for his degrees of success on these tests.";
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "ordinary";
            yield return "common";
            yield return "commoner";
            yield return "civilian";
        }
    }
}
