/*
 * Callback signature that carries the CreatedCharacter once character creation is finished.
 */
using CharacterManagementData.data.dto.character;

namespace WH40kCharacterManager.gui.characterCreation.events;

public delegate void HandleCharacterCreationFinished(CreatedCharacter character);
