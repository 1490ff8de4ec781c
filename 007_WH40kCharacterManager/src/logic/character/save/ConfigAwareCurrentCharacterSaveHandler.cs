/*
 * Saves the current character by handing it to the repository, together with the preparation
 * handler the source currently exposes and the current master-mode flag.
 */
using System.Threading.Tasks;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.logic.character.save
{
    public sealed class ConfigAwareCurrentCharacterSaveHandler(
            ICurrentCharacterUpdateRepository characterRepository,
            IMasterModeInfoProvider masterModeInfoProvider,
            ICharacterSavePreparationHandlerSource characterSavePreparationHandlerSource
        ) : ICurrentCharacterSaveHandler
    {
        private readonly ICurrentCharacterUpdateRepository _characterRepository = characterRepository;
        private readonly IMasterModeInfoProvider _masterModeInfoProvider = masterModeInfoProvider;
        private readonly ICharacterSavePreparationHandlerSource _characterSavePreparationHandlerSource = characterSavePreparationHandlerSource;

        public Task SaveChangesAsync(Character character)
        {
            // The preparation handler and the master-mode flag are both read on each save rather
            // than at construction. A change to either between saves is therefore picked up.
            return _characterRepository.PrepareAndUpdateCharacterAsync(
                    character,
                    _characterSavePreparationHandlerSource.CharacterSavePreparationHandler,
                    _masterModeInfoProvider.GetIsMasterMode()
                );
        }
    }
}
