/*
 * Adds a list of aptitudes to a character and counts those whose type it already has; each such
 * duplicate becomes a row of characteristic aptitudes to choose from.
 * GenerateCharacterAptitudesAsync feeds in the creation steps' chosen aptitudes and returns the
 * rows, while HandleMandatoryAptitudesAsync may clear the character's aptitudes first and passes
 * the rows on to the subclass's HandleChoiceAptitudes.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces.aptitude;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.io.aptitude;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.aptitude;

/// <summary>
/// Gives the character the aptitudes of its creation steps and advances. An aptitude gained twice is
/// replaced by a characteristic aptitude of the player's choice (one the character doesn't have yet).
/// </summary>
public abstract class AptitudeGenerator<AptitudeDto> : IAptitudeGenerator<AptitudeDto>
    where AptitudeDto : class, ICharacterAptitude
{
    protected AptitudeGenerator(ICharacterAptitudeSource<AptitudeDto> source) => Source = source;

    protected ICharacterAptitudeSource<AptitudeDto> Source { get; }

    public Task<IReadOnlyList<AptitudeBaseData[]>> GenerateCharacterAptitudesAsync(
        ICharacterWithEditableAptitudes<AptitudeDto> character, ICreationStepsStorage creationStepsStorage)
        => AddAptitudesAsync(character, creationStepsStorage.GetCurrentChosenAptitudes());

    public abstract void HandleChoiceAptitudes(ICharacterWithEditableAptitudes<AptitudeDto> character,
        IReadOnlyList<AptitudeBaseData[]> choiceAptitudes);

    public async Task HandleMandatoryAptitudesAsync(ICharacterWithEditableAptitudes<AptitudeDto> characterAptitudeAdapter,
        IAptitudesToHandle resultsSet)
    {
        if (resultsSet.DiscardOldAptitudes && resultsSet.MandatoryAptitudesData.Count > 0) // an OW speciality at creation brings none: the steps' stay
        {
            // Clearing before the adds means no mandatory aptitude can be counted as a duplicate
            // of one the character held before.
            characterAptitudeAdapter.ReplaceAptitudesWith([]);
        }

        var choices = await AddAptitudesAsync(characterAptitudeAdapter, resultsSet.MandatoryAptitudesData);
        HandleChoiceAptitudes(characterAptitudeAdapter, choices);
    }

    private async Task<IReadOnlyList<AptitudeBaseData[]>> AddAptitudesAsync(
        ICharacterWithEditableAptitudes<AptitudeDto> character, IEnumerable<AptitudeBaseData> aptitudes)
    {
        // Counts aptitudes skipped because their type is already held, checked against Aptitudes
        // as it stands at that point of the loop.
        int duplicates = 0;
        foreach (var aptitude in aptitudes)
        {
            if (HasAptitude(character, aptitude.Type))
            {
                duplicates++;
                continue;
            }

            character.AddAptitude(Source.GetCharacterAptitudeByType(aptitude.Type));
        }

        // With no duplicates an empty list is returned without asking the source for options.
        if (duplicates == 0)
        {
            return [];
        }

        var available = await Source.GetAvailableCharacteristicAptitudesAsync(character.Aptitudes.Select(a => a.AptitudeId));
        AptitudeBaseData[] choice = available.Select(type => new AptitudeBaseData(type)).ToArray();
        // Every row is the same array of options, and the row count is capped by how many options
        // exist: 3 duplicates with 2 available aptitudes give 2 rows, and with none available the
        // result is empty.
        return Enumerable.Repeat(choice, Math.Min(duplicates, choice.Length)).ToList();
    }

    /// <summary>
    /// Compares by type, mapping each held aptitude id to its type through Source.
    /// </summary>
    private bool HasAptitude(ICharacterWithEditableAptitudes<AptitudeDto> character, AptitudeType type)
        => character.Aptitudes.Any(a => Source.GetAptitudeTypeById(a.AptitudeId) == type);
}
