using WH40kCharacterManager.io;

namespace WH40kCharacterManager.logic.character.save;

/// <summary>Prepares a character for saving as the mode in the settings asks: in master mode its values become its minimums.</summary>
public sealed class CharacterSavePreparationHandlerSource(IMasterModeInfoProvider masterModeInfoProvider) : ICharacterSavePreparationHandlerSource
{
    private readonly IMasterModeInfoProvider _masterModeInfoProvider = masterModeInfoProvider;

    public ICharacterSavePreparationHandler CharacterSavePreparationHandler =>
        _masterModeInfoProvider.GetIsMasterMode() ? new MasterCharacterSavePreparationHandler() : new StandardCharacterSavePreparationHandler();
}
