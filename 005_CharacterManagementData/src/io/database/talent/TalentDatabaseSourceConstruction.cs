/*
 * Sets up the talent source with its database service and an empty talent list, and checks by name
 * whether a talent is specialist.
 */
using GenericServices;

namespace CharacterManagementData.io.database.talent
{
    public abstract partial class TalentDatabaseSource<TalentDto, CharacterTalentDto>
    {
        protected TalentDatabaseSource(IReadOnlyCrudServicesAsync databaseService)
        {
            _databaseService = databaseService;
            AllTalents = [];
        }

        /// <summary>
        /// First throws InvalidOperationException when no loaded talent has that name.
        /// </summary>
        public bool IsTalentSpecialist(string name) => AllTalents.First(talent => talent.Name == name).IsSpecialist;
    }
}
