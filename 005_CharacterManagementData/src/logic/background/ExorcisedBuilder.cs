/*
 * Defines the "Exorcised" background through the shared background builder's hooks. It offers one
 * aptitude group and two skill groups but no talent groups. Instead it forces three skills and
 * three talents, one skill tied to the string "Daemonology" and one talent to "Daemons". Sequence
 * overrides are iterators, so their lookups run lazily when enumerated.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.background
{
    internal class ExorcisedBuilder : BackgroundBuilderBase
    {
        protected override string GetStepName()
        {
            return "Exorcised";
        }
        
        
        protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
        {
            yield return new AptitudeBaseData[]
            {
                new(AptitudeType.DEFENCE),
                new(AptitudeType.KNOWLEDGE)
            };
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            // The first of two skill groups, Deceive or Inquiry. The next yield adds Intimidate or
            // Scrutiny, and an enumerating caller receives the groups in this order.
            yield return new SkillBaseData[]
            {
                GetSkillByType(SkillType.DECEIVE),
                GetSkillByType(SkillType.INQUIRY)
            };
            yield return new SkillBaseData[]
            {
                GetSkillByType(SkillType.INTIMIDATE),
                GetSkillByType(SkillType.SCRUTINY)
            };
        }
        
        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            // No talent groups; this returns null, not an empty sequence.
            return null;
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            yield return GetSkillByType(SkillType.AWARENESS);
            yield return GetSkillByType(SkillType.DODGE);
            // The extra string binds this skill to "Daemonology", the same way other backgrounds
            // pass a lore or language name to GetSkillByType.
            yield return GetSkillByType(SkillType.FORBIDDEN_LORE, "Daemonology");
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            // Each talent is looked up by a name and a second string; the two Weapon Training
            // entries below differ only in that string.
            yield return GetTalentByName("Hatred", "Daemons");
            yield return GetTalentByName("Weapon Training", "Chain");
            yield return GetTalentByName("Weapon Training", "Solid Projectile");
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            // No speciality skills for this background, so it returns null.
            return null;
        }
        
        protected override string GetBonus()
        {
            return "An Exorcised character counts his Insanity bonus as 2 higher for purposes of avoiding Fear tests. Additionally, he can never again become possessed by the same Daemon that once possessed him.";
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "daemonic";
            yield return "chaos";
            yield return "daemon";
            yield return "possession";
            yield return "redemption";
        }
    }
}
