/*
 * Describes a Daemon World homeworld whose characteristic entries come from
 * GetCharacteristicModifier. It forces two skills and adds a rolled Corruption entry. The bonus
 * text is mirrored in code: Psyniscience appears among the forced skills and "1d10 + 5 Corruption"
 * in BuildCreationPointsData. The wound and fate values go onto _stepToBuild, and the tags are
 * fixed strings.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.homeworld.dh2
{
    internal class ObrivelDaemonWorldBuilder : HomeworldBuilderBase
    {

        protected override string GetStepName()
        {
            return "Daemon World";
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifier(CharacteristicType.WILLPOWER);
            yield return GetCharacteristicModifier(CharacteristicType.PERCEPTION);
            // Fellowship is third and is the only call with the explicit false flag.
            yield return GetCharacteristicModifier(CharacteristicType.FELLOWSHIP, false);
        }
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.WILLPOWER);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // Yields Linguistics for "Low Gothic", then Psyniscience. The qualified call and the
            // unqualified one both resolve to CommonCreationStepBuilder, the second through the
            // static import.
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.LINGUISTICS, "Low Gothic");
            yield return GetSkillByType(SkillType.PSYNISCIENCE);
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override string GetHomeworldBonus()
        {
            // The rules on extra ranks and the Psyker aptitude live only in this text.
            return "A Daemon world native begins with one Rank in the Psyniscience skill. Should he gain this skill again in a later step of character creation, he instead gains one additional Rank in the skill. Note that he cannot purchase more Ranks of this skill unless he acquires the Psyker aptitude. This character also begins with 1d10 + 5 Corruption points.";
        }

        protected override void BuildWoundsModifier()
        {
            _stepToBuild.WoundsModifier = 7;
        }

        protected override void BuildBasicFate()
        {
            _stepToBuild.FateModifier = 3;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 4;
        }

        protected sealed override CreationPointsData BuildCreationPointsData()
        {
            // CORRUPTION with 5 and RollType.D10 mirrors the text's 1d10 + 5 Corruption points.
            // Sealed, so subclasses cannot change it.
            return new CreationPointsData(PointsChoiceType.CORRUPTION, 5, RollType.D10);
        }

        protected override IEnumerable<string> BuildTags()
        {
            // Seven keywords, yielded in this order.
            yield return "daemonic";
            yield return "chaos";
            yield return "corrupted";
            yield return "warp";
            yield return "corruption";
            yield return "daemons";
            yield return "horror";
        }
    }
}
