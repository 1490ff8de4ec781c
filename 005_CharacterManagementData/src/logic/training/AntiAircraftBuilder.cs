/*
 * Describes the Anti-Aircraft training step. It supplies a step name, one forced aptitude, one
 * forced talent and a bonus text, and returns null from every other build hook. The two sealed
 * overrides stop any subclass of this builder from adding characteristic modifiers or talent
 * choices.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.training
{
    internal class AntiAircraftBuilder : TrainingBuilderBase
    {
        protected override string GetStepName() => "Anti-Aircraft";

        protected sealed override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() => null;
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() => null;

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            yield return new AptitudeBaseData(AptitudeType.COORDINATION);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills() => null;

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            // This is an iterator method, so the talent lookup by name runs only when the sequence
            // is enumerated, not when the builder is created.
            yield return GetTalentByName("Storm of Iron");
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() => null;

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() => null;

        protected override string GetTrainingBonus() => $"Members of Anti-Aircraft regiments gain an additional +10 bonus to their Ballistic Skill to hit airborne targets such as aircraft, ships, and flying creatures.";
    }
}
