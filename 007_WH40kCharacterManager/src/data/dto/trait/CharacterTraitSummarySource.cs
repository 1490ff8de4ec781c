/*
 * Turns a character's traits into display summaries. Each trait's full name is "- " plus its name,
 * followed by a bracketed value when the trait's value, calculated against the owning character,
 * is not null. Values are recalculated on every GetTraitSummaries call, so they follow the owner's
 * current state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.trait;

namespace WH40kCharacterManager.data.dto.trait;

public sealed class CharacterTraitSummarySource : ICharacterTraitSummarySource
{
    private readonly IReadOnlyList<IReadOnlyCharacterTraitWithName> _characterTraits;
    private readonly ICharacterForFullHowManyTraitCalculation<IReadOnlyCharacterCharacteristic> _traitsOwner;

    public CharacterTraitSummarySource(IReadOnlyList<IReadOnlyCharacterTraitWithName> characterTraits,
        ICharacterForFullHowManyTraitCalculation<IReadOnlyCharacterCharacteristic> traitsOwner)
    {
        _characterTraits = characterTraits;
        _traitsOwner = traitsOwner;
    }

    public int TraitsCount => _characterTraits.Count;

    /// <summary>
    /// Keeps the trait order and gives one summary per trait, with the trait's description
    /// unchanged.
    /// </summary>
    public IReadOnlyList<CharacterTraitSummary> GetTraitSummaries() => _characterTraits
        .Select(t => new CharacterTraitSummary(GetTraitFullName(t), t.Description))
        .ToList();

    private string GetTraitFullName(IReadOnlyCharacterTraitWithName singleTrait)
    {
        StringBuilder resultBuilder = new();
        resultBuilder.Append($"- {singleTrait.Name}");
        int? value = singleTrait.CalculateValue(_traitsOwner);
        // Example: name "Fear" with value 2 gives "- Fear (2)"; with a null value it gives just "-
        // Fear".
        if (value is not null)
        {
            resultBuilder.Append($" ({value})");
        }
        return resultBuilder.ToString();
    }
}
