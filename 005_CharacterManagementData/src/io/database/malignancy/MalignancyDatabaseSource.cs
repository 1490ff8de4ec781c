/*
 * Supplies malignancies and rolls a random one. The full list is read once at construction, and
 * only when mainTalentSet is one of TalentSet.CustomTalentSets; otherwise the list stays empty and
 * GetRandomMalignancy returns null.
 */
using CharacterData.data.dto.malignancy;
using CharacterData.logic.talentSet;
using CharacterManagementData.exceptions;
using CharacterManagementData.io.malignancy;
using CharacterManagementData.logic;
using GenericServices;

namespace CharacterManagementData.io.database.malignancy;

public sealed class MalignancyDatabaseSource(
    IReadOnlyCrudServicesAsync databaseService,
    string mainTalentSet,
    Randomizer? randomizer = null)
    : IFullMalignancySource
{
    private readonly Randomizer _randomizer = randomizer ?? new Randomizer();

    public IReadOnlyCollection<StandaloneMalignancy> AllMalignancies { get; } = TalentSet.CustomTalentSets
        .Contains(mainTalentSet)
        ? databaseService.ReadManyNoTracked<StandaloneMalignancy>().ToList()
        : Array.Empty<StandaloneMalignancy>();

    public StandaloneMalignancy? GetRandomMalignancy()
    {
        if (AllMalignancies.Count == 0)
        {
            return null;
        }

        var malignancyRoll = _randomizer.GetMalignancyRoll();

        // Ranges are inclusive, so roll 15 matches a malignancy spanning 11 to 20. No match throws
        // MalignancyMissingException, and two overlapping matches make SingleOrDefault throw.
        return AllMalignancies.SingleOrDefault(mutation =>
            malignancyRoll >= mutation.RandomMinimum && malignancyRoll <= mutation.RandomMaximum)
               ?? throw new MalignancyMissingException(malignancyRoll);
    }
}
