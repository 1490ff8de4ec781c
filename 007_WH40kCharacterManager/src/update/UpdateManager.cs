/*
 * Runs the manager's self-update flow. The newest version is fetched and compared with the running
 * one; after the user accepts, the update package is downloaded and extracted. A second prompt
 * either deletes the extracted content or copies character data to the new store, raises
 * ApplicationClosing, moves the store backup, starts the update and exits the process.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using WH40kCharacterManager.io;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.update
{
    public sealed class UpdateManager
    {
        private readonly ICharacterStoreBackupMover _storeBackupMover;
        private readonly ICharacterUpdateMigrationManager _characterUpdateMigrationManager;

        private readonly IManagerUpdatesRepository _managerUpdatesRepository;
        private readonly IUpdateContentManager _updateContentManager;
        private readonly IMessageDisplayer _messageDisplayer;
        private readonly WH40kCharacterManager.logic.IUserChoiceHandler _userChoiceHandler;

        public UpdateManager(ICharacterStoreBackupMover storeBackupMover,
                             ICharacterUpdateMigrationManager characterUpdateMigrationManager,
                             IManagerUpdatesRepository managerUpdatesRepository,
                             IUpdateContentManager updateContentManager,
                             IMessageDisplayer messageDisplayer, WH40kCharacterManager.logic.IUserChoiceHandler userChoiceHandler)
        {
            _storeBackupMover = storeBackupMover;
            _characterUpdateMigrationManager = characterUpdateMigrationManager;
            _managerUpdatesRepository = managerUpdatesRepository;
            _updateContentManager = updateContentManager;
            _messageDisplayer = messageDisplayer;
            _userChoiceHandler = userChoiceHandler;
        }

        /// <summary>
        /// Raised only during update preparation, after character data has been copied and before
        /// the store backup is moved.
        /// </summary>
        public event HandleApplicationClosing? ApplicationClosing;

        public async Task CheckForUpdateAsync()
        {
            // Stops when the check failed, nothing newer exists, or the user declined; no content
            // is downloaded in those cases.
            if (!await CheckIfUpdateIsAvailableAndWelcomeAsync())
                return;

            await DownloadUpdateContentAsync();

            if (!_userChoiceHandler.ShowOkCancelPrompt(MessageType.NEW_MANAGER_VERSION_DOWNLOADED_PROMPT))
            {
                _updateContentManager.DeleteUpdateContent();
                return;
            }

            await PrepareAndStartUpdateAsync();
            // Exit code 0 ends the process once the update has been started.
            Environment.Exit(0);
        }

        private async Task<bool> CheckIfUpdateIsAvailableAndWelcomeAsync()
        {
            string newestVersion;

            try
            {
                newestVersion = await _managerUpdatesRepository.GetNewestManagerVersionAsync();
            }
            catch (ExternalStoreConnectionProblemException)
            {
                _messageDisplayer.Display(MessageType.CONNECTION_ERROR);
                return false;
            }
            catch (Exception)
            {
                _messageDisplayer.Display(MessageType.CHECK_FOR_UPDATE_ERROR);
                return false;
            }

            // Any comparison result of zero or less counts as already up to date.
            if (Version.VersionComparison(newestVersion) <= 0)
            {
                _messageDisplayer.Display("Manager is up to date");
                return false;
            }

            return _userChoiceHandler.ShowOkCancelPrompt(MessageType.NEW_MANAGER_VERSION_AVAILABLE_PROMPT,
                                                         newestVersion);
        }

        private async Task DownloadUpdateContentAsync()
        {
            // The nested usings dispose the package stream first and the wait-message object
            // second, once extraction has finished.
            using (_messageDisplayer.DisplayWaitMessage())
            using (Stream contentStream = await _managerUpdatesRepository.GetNewestUpdatePackageAsync())
                _updateContentManager.ExtractUpdateContent(contentStream);
        }

        private async Task PrepareAndStartUpdateAsync()
        {
            // The order is fixed: copy data, notify closing listeners, move the backup, then start
            // the update.
            await _characterUpdateMigrationManager.CopyCharacterDataToNewStoreAsync();
            ApplicationClosing?.Invoke();
            _storeBackupMover.Move();
            _updateContentManager.StartUpdate();
        }
    }
}
