/*
 * Declares a parameterless delegate for application-closing handlers.
 */
namespace WH40kCharacterManager.update;

public delegate void HandleApplicationClosing();
