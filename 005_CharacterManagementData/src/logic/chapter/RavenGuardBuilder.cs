/*
 * Gives fixed creation data for one chapter with no choices. It grants Auspex Use and Perception
 * aptitudes, +5 Perception, +5 Agility and the Codex Astartes skill. Talents are null, and the
 * bonus text and step name are fixed strings.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.chapter
{
    internal class RavenGuardBuilder : ChapterBuilderBase
    {
        /// <summary>
        /// Returns null, as does the characteristic choice hook, so every grant here is fixed.
        /// </summary>
        protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
        {
            return null;
        }

        protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.AUSPEX_USE);
            // This is the Perception aptitude, a different enum type from the Perception
            // characteristic modified below, so the two entries do not overlap.
            yield return new AptitudeBaseData(AptitudeType.PERCEPTION);
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return new CharacteristicModifierData(CharacteristicType.PERCEPTION, 5);
            yield return new CharacteristicModifierData(CharacteristicType.AGILITY, 5);
        }

        protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
        {
            // An iterator, so it always yields the one Codex skill and never null.
            yield return new SkillBaseData(SkillType.CODEX, "Codex Astartes", false);
        }

        protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
        {
            return null;
        }

        protected override string? GetChapterBonus()
        {
            // Verbatim literal: the line break and any leading spaces on the second line are kept
            // in the text.
            return @"- Strike from the Shadow: In the first round of an encounter, when attacking targets with Initiative lower than the Marine's, add half the Marine's Perception Bonus to the damage in all hits in that attack.
- Master of Shadows: May use a Fate Point to use Strike from the Shadow ability in in a round other than the first one.";
        }

        protected override string GetStepName()
        {
            return "Raven Guard";
        }
    }
}
