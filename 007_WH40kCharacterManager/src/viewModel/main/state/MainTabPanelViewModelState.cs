/*
 * Base state for the main tab panel that decides which sections the panel shows for a newly set up
 * character. Active characters get a fixed, ordered list that includes powers, plans and notes
 * only when they apply. Inactive characters get exactly one section, picked by the activation
 * manager's pre-activation choice. Either way the result is a new state that holds the section
 * list and an info displayer, while subclasses supply the setup config and the reset behavior.
 */
using CharacterData.data.dto.character.interfaces;
using WH40kCharacterManager.logic.character.setup;
using WH40kCharacterManager.message;
using System.Linq;
using CharacterData.logic.elite;
using System.Collections.Generic;
using System;

namespace WH40kCharacterManager.viewModel.main.state
{
    public abstract class MainTabPanelViewModelState : IMainTabPanelViewModelState
    {
        protected MainTabPanelViewModelState(IMessageDisplayer messageDisplayer)
        {
            MessageDisplayer = messageDisplayer;
        }

        protected IMessageDisplayer MessageDisplayer { get; }

        /// <summary>
        /// This method is not virtual, so every subclass, including the no-character state, moves
        /// to a new character-showing state the same way.
        /// </summary>
        public IMainTabPanelViewModelState HandleNewCharacterSetup(NewCharacterSetupPayload newCharacterSetupPayload)
        {
            if (!newCharacterSetupPayload.Character.Active)
                return GetInactiveCharacterState(newCharacterSetupPayload);

            return GetActiveCharacterState(newCharacterSetupPayload);
        }

        private IMainTabPanelViewModelState GetActiveCharacterState(NewCharacterSetupPayload newCharacterSetupPayload)
        {
            // Materialized once; only whether the list has any entries affects the sections.
            IReadOnlyList<string> powerSetsForAdvances =
                EliteAdvanceDataManager.GetPowerSetsForAdvances(
                    newCharacterSetupPayload.Character.EliteAdvances,
                    newCharacterSetupPayload.Character.CreationType).ToList();

            CharacterSection[] sections =
                GetSectionsForActiveCharacter(powerSetsForAdvances.Any(),
                                              newCharacterSetupPayload.PlansAndNotesShouldBeVisible).ToArray();

            // Active characters are paired with an EmptyCharacterSetupInfoDisplayer, while
            // inactive ones get a displayer built from the activation manager's display info.
            return new MainTabPanelViewModelStateWithCharacterToShow(MessageDisplayer, sections,
                                                                     new EmptyCharacterSetupInfoDisplayer());
        }

        /// <summary>
        /// The order of the yields is the display order. With no power sets and plans hidden, the
        /// result is seven sections ending in CHANGES. With both flags true it is ten, with POWERS
        /// after TALENTS and then PLANS and NOTES before CHANGES.
        /// </summary>
        private static IEnumerable<CharacterSection> GetSectionsForActiveCharacter(bool hasActivePowerSets,
                                                                                   bool plansAndNotesShouldBeVisible)
        {
            yield return CharacterSection.NON_MODIFIABLE;
            yield return CharacterSection.XP_INDEPENDENT;
            yield return CharacterSection.ELITE_ADVANCES;
            yield return CharacterSection.CHARACTERISTICS;
            yield return CharacterSection.SKILLS;
            yield return CharacterSection.TALENTS;

            if (hasActivePowerSets)
                yield return CharacterSection.POWERS;

            if (plansAndNotesShouldBeVisible)
            {
                yield return CharacterSection.PLANS;
                yield return CharacterSection.NOTES;
            }

            yield return CharacterSection.CHANGES;
        }

        private IMainTabPanelViewModelState GetInactiveCharacterState(
                NewCharacterSetupPayload newCharacterSetupPayload)
        {
            // ToArray runs the iterator here, so an unsupported choice type throws from
            // HandleNewCharacterSetup rather than at a later enumeration.
            CharacterSection[] sections = GetSectionsForInactiveCharacter(newCharacterSetupPayload.ActivationManager,
                                                                          newCharacterSetupPayload.Character.CreationType)
               .ToArray();

            return new MainTabPanelViewModelStateWithCharacterToShow(MessageDisplayer, sections,
                                                                     new InactiveCharacterSetupInfoDisplayer(
                                                                             MessageDisplayer,
                                                                             newCharacterSetupPayload
                                                                                .ActivationManager
                                                                                .InactiveCharacterDisplayInfo));
        }

        private static IEnumerable<CharacterSection> GetSectionsForInactiveCharacter(
                CharacterManagementData.logic.activation.IActivationManager activationManager,
                string creationType)
        {
            // An inactive character shows exactly one section, POWERS or TALENTS, matching the
            // choice still to be made before activation.
            switch (activationManager.PreActivationChoiceType)
            {
                case CharacterManagementData.data.dto.activation.PreActivationChoiceType.POWERS:
                    yield return CharacterSection.POWERS;
                    break;
                case CharacterManagementData.data.dto.activation.PreActivationChoiceType.TALENTS:
                    yield return CharacterSection.TALENTS;
                    break;

                // Any other choice type is rejected, and the message names the creation type.
                default:
                    throw new InvalidOperationException(
                            $"Unexpected inactive character for creation type {creationType}.");
            }
        }

        /// <summary>
        /// Subclasses decide whether a config exists and what a reset turns into.
        /// </summary>
        public abstract CharacterSetupConfig GetCharacterSetupConfig();
        public abstract IMainTabPanelViewModelState HandleCharacterReset();
    }
}
