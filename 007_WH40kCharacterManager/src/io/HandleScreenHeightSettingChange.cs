/*
 * Callback signature that carries the new screen height setting.
 */
namespace WH40kCharacterManager.io;

public delegate void HandleScreenHeightSettingChange(int newHeight);
