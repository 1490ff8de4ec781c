/*
 * Describes the Close Order Drill training step, whose only content is one talent choice. It has
 * no bonus text, and every other hook returns null.
 */
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.training
{
    internal class CloseOrderDrillBuilder : TrainingBuilderBase
    {
        protected override string GetStepName() => "Close Order Drill";

        protected sealed override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() => null;

        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            // One yielded array forms one entry of the choice sequence, holding both talents as
            // its alternatives. Another yield return would add a separate entry, not a third
            // alternative to this one.
            yield return
            [
                GetTalentByName("Combat Formation"),
                GetTalentByName("Double Team")
            ];
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() => null;

        protected override IEnumerable<SkillBaseData> BuildForcedSkills() => null;

        protected override IEnumerable<TalentBaseData> BuildForcedTalents() => null;

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() => null;

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() => null;

        protected override string GetTrainingBonus() => null;
    }
}
