/*
 * Records the wounds and fate points chosen during creation as a standard stage output. A single
 * step object supplies the chosen step base data and the forced aptitudes, talents, skills, traits
 * and characteristic modifiers. Every other list in the output is empty and the remaining numeric
 * fields are zero.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.creationStep;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.characteristics;
using CharacterManagementData.logic.creation.step;

using System;

using WH40kCharacterManager.logic.creation;

namespace WH40kCharacterManager.viewModel.creation
{
    public sealed class WoundsAndFateViewModel : CreationStageViewModel
    {
        /// <summary>
        /// The output is saved under this slot, and the stage data placed inside the output is
        /// looked up with the same enum value.
        /// </summary>
        private const CreationStage Stage = CreationStage.WOUNDS_AND_FATE_POINTS;

        public WoundsAndFateViewModel(ICreationContext creationContext)
            : base(creationContext)
        {
        }

        /// <summary>
        /// Created once per view model, so every save reads the same step's managers; it is exposed
        /// through the common choices-set type.
        /// </summary>
        public CommonCreationStepChoicesSet Step { get; } = new SpaceMarineBasicsCreationStep();

        /// <summary>
        /// Builds a fresh output on every call. The output constructor takes fatePoints before
        /// wounds, so SaveMandatoryDataInContext(12, 3) stores fate points 3 and wounds 12.
        /// </summary>
        public void SaveMandatoryDataInContext(int wounds, int fatePoints)
        {
            // Disorders, the two long arrays and both alternative-modifier arrays are passed
            // empty, the three numeric arguments before fatePoints are zero, and the last argument
            // is null. Only wounds, fate points, the step's base data and forced elements carry
            // values.
            CreationContext.CreationStepsStorage.SetStandardCreationStageOutput(new ChosenCreationStageOutput(
                                                                                        CreationStep
                                                                                           .StagesDictionary[
                                                                                                    CreationStage
                                                                                                       .WOUNDS_AND_FATE_POINTS],
                                                                                        new[]
                                                                                        {
                                                                                                Step.GetChosenStepBaseData()
                                                                                        }, Step.AptitudeManager
                                                                                              .ForcedElements, Step
                                                                                                   .TalentManager
                                                                                              .ForcedElements, Step
                                                                                                   .SkillManager
                                                                                              .ForcedElements, Step
                                                                                                   .TraitManager
                                                                                              .ForcedElements, Step
                                                                                                   .CharacteristicModifierManager
                                                                                              .ForcedElements,
                                                                                        Array.Empty<Disorder>(),
                                                                                        Array.Empty<long>(),
                                                                                        Array.Empty<long>(),
                                                                                        Array.Empty<
                                                                                                AlternativeCharacteristicModifier
                                                                                                   <TalentBaseData>
                                                                                        >(), Array.Empty<
                                                                                                AlternativeCharacteristicModifier
                                                                                                   <SkillBaseData>
                                                                                        >(), 0, 0, 0, fatePoints, wounds,
                                                                                        null), Stage);
        }
    }
}
