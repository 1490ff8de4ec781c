/*
 * Describes the Forge World homeworld. Besides the usual constant name, characteristics, aptitude,
 * wound, fate and tag data, it supplies one talent choice instead of a forced talent. The choice
 * data comes from CommonCreationStepBuilder at the moment the sequence is enumerated.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.homeworld.dh2
{
    public class ForgeWorldBuilder : HomeworldBuilderBase
    {
        protected override string GetStepName()
        {
            return "Forge World";
        }

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.INTELLIGENCE);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.TOUGHNESS);
            // Fellowship is the third entry and the only one with the explicit false flag.
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.FELLOWSHIP, false);
        }
        /// <summary>
        /// Not sealed, unlike the same hook in the other builders here, so a subclass may override
        /// it. It yields one array with two talents looked up by name, which matches the "either
        /// ... or" wording of the bonus text.
        /// </summary>
        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            yield return new[]
            {
                CommonCreationStepBuilder.GetTalentByName("Technical Knock"),
                CommonCreationStepBuilder.GetTalentByName("Weapon-Tech")
            };
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.INTELLIGENCE);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override void BuildWoundsModifier()
        {
            // Assigned onto _stepToBuild, which must already exist when this hook is called.
            _stepToBuild.WoundsModifier = 8;
        }

        protected override void BuildBasicFate()
        {
            _stepToBuild.FateModifier = 3;
        }

        protected override IEnumerable<int> BuildFateThresholds()
        {
            yield return 8;
        }

        protected override string GetHomeworldBonus()
        {
            // Keep this wording aligned with the two names passed to GetTalentByName in
            // BuildChoiceTalents.
            return "A forge world character starts with either the Technical Knock or Weapon-Tech talent.";
        }

        /// <summary>
        /// Ten keywords in fixed order, including the two-word entry "machine god".
        /// </summary>
        protected override IEnumerable<string> BuildTags()
        {
            yield return "tech";
            yield return "tech-priest";
            yield return "omnissiah";
            yield return "machine";
            yield return "machines";
            yield return "machine god";
            yield return "technology";
            yield return "industry";
            yield return "industrial";
            yield return "manufactorum";
        }
    }
}
