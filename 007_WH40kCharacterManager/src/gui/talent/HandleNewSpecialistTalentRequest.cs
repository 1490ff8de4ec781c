/*
 * Parameterless callback signature that requests a new specialist talent.
 */
namespace WH40kCharacterManager.gui.talent;

public delegate void HandleNewSpecialistTalentRequest();
