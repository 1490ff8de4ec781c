/*
 * Carries the sections a character setup allows and the displayer of its setup info.
 */
namespace WH40kCharacterManager.logic.character.setup;

public sealed record CharacterSetupConfig(IReadOnlyList<CharacterSection> AllowedSections,
                                          ICharacterSetupInfoDisplayer CharacterSetupInfoDisplayer);
