/*
 * Callback signature that reports whether master mode is on.
 */
namespace WH40kCharacterManager.io;

public delegate void HandleMasterModeChange(bool isMasterMode);
