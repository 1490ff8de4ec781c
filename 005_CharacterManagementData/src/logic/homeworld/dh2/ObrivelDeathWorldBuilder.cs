/*
 * Describes a Death World homeworld whose characteristic entries are built with
 * GetCharacteristicModifier and whose forced skills include Linguistics for "Low Gothic". It also
 * supplies the Fieldcraft aptitude, wound and fate numbers, rule text and twelve tags. The talent
 * and talent-choice hooks return null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.homeworld.dh2
{
    internal class ObrivelDeathWorldBuilder : HomeworldBuilderBase
    {

        protected override string GetStepName()
        {
            return "Death World";
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifier(CharacteristicType.AGILITY);
            yield return GetCharacteristicModifier(CharacteristicType.PERCEPTION);
            // Fellowship is the third entry and the only one passing false.
            yield return GetCharacteristicModifier(CharacteristicType.FELLOWSHIP, false);
        }
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.FIELDCRAFT);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // One skill, Linguistics with the "Low Gothic" argument, created anew each time the
            // sequence is enumerated.
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.LINGUISTICS, "Low Gothic");
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override string GetHomeworldBonus()
        {
            // The surprise rule exists only as this text; nothing in this class applies it.
            return "While a death world character is Surprised, non-Surprised attackers do not gain the normal +30 bonus to their Weapon Skill and Ballistic Skill tests when targeting this character";
        }

        protected override void BuildWoundsModifier()
        {
            // Assigned onto _stepToBuild, which must exist before this runs.
            _stepToBuild.WoundsModifier = 9;
        }

        protected override void BuildBasicFate()
        {
            _stepToBuild.FateModifier = 2;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            // A single threshold, 5.
            yield return 5;
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "death";
            yield return "beasts";
            yield return "animals";
            yield return "nature";
            yield return "extreme";
            yield return "deadly";
            yield return "wildernesses";
            yield return "survival";
            yield return "survivor";
            yield return "survivalist";
            yield return "tribal";
            yield return "self-preservation";
        }
    }
}
