/*
 * Carries a new character, whether its plans and notes show, and an activation manager.
 */
using CharacterManagementData.logic.activation;
using WH40kCharacterManager.data.dto.character;

namespace WH40kCharacterManager.logic.character.setup;

public sealed record NewCharacterSetupPayload(Character Character, bool PlansAndNotesShouldBeVisible, IActivationManager ActivationManager);
