/*
 * Parameterless callback signature for resetting the chosen creation type.
 */
namespace WH40kCharacterManager.gui.characterCreation.events;

public delegate void HandleCreationTypeReset();
