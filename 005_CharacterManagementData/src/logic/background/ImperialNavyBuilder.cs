/*
 * Defines the "Imperial Navy" background. It offers one aptitude group, two skill groups and one
 * talent group, and forces three skills and one talent. Solid Projectile weapon training is always
 * given, while Chain or Shock is left as a choice. The lookups sit inside iterators and so run
 * lazily, once per enumeration.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.background
{
    internal class ImperialNavyBuilder : BackgroundBuilderBase
    {
        protected override string GetStepName()
        {
            return "Imperial Navy";
        }
        
        
        protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
        {
            yield return new AptitudeBaseData[]
            {
                new(AptitudeType.OFFENCE),
                new(AptitudeType.TECH)
            };
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            // The first skill group, Command or Intimidate; the second group follows with the two
            // piloting skills.
            yield return new SkillBaseData[]
            {
                GetSkillByType(SkillType.COMMAND),
                GetSkillByType(SkillType.INTIMIDATE)
            };
            yield return new SkillBaseData[]
            {
                GetSkillByType(SkillType.OPERATE_AERONAUTICA),
                GetSkillByType(SkillType.OPERATE_VOIDSHIP)
            };
        }
        
        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            // One talent group whose two entries share the name "Weapon Training" and differ only
            // in Chain versus Shock.
            yield return new IOneOrMoreTalents[]
            {
                GetTalentByName("Weapon Training", "Chain"),
                GetTalentByName("Weapon Training", "Shock")
            };
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return GetSkillByType(SkillType.ATHLETICS);
            // Common Lore is bound to "Imperial Navy" through the extra string argument.
            yield return GetSkillByType(SkillType.COMMON_LORE, "Imperial Navy");
            yield return GetSkillByType(SkillType.NAVIGATE_STELLAR);
        }
        
        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            // Solid Projectile is forced, so it sits outside the Chain or Shock group above.
            yield return GetTalentByName("Weapon Training", "Solid Projectile");
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            // No speciality skills; returns null rather than an empty sequence.
            return null;
        }
        
        protected override string GetBonus()
        {
            return "An Imperial Navy character scores one additional degree of success on successful Ballistic Skill tests he makes against targets at Point-Blank range, at Short range, and with whom he is engaged in melee.";
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "vessel";
            yield return "spaceship";
            yield return "starship";
            yield return "void";
            yield return "war";
            yield return "military";
            yield return "space";
            yield return "warp";
            yield return "pilot";
            yield return "aeronautica";
        }
    }
}
