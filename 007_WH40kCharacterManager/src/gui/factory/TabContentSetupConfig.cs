/*
 * Pairs a tab's shown name with the factory that builds its content.
 */
namespace WH40kCharacterManager.gui.factory;

public sealed record TabContentSetupConfig(string TabName, ITabContentFactory TabContentFactory);
