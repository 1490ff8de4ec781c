using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.characteristic;

namespace CharacterData.data.dto.trait;

public static class TraitExtensions
{
    /// <summary>
    /// Full value of a trait on a character: a trait tied to a characteristic (e.g. Unnatural Strength (2)) adds its
    /// <see cref="IReadOnlyCharacterTrait.HowMany"/> to that characteristic's bonus; any other trait is worth its HowMany.
    /// </summary>
    public static int? CalculateValue(this IReadOnlyCharacterTrait trait,
        ICharacterForFullHowManyTraitCalculation<IReadOnlyCharacterCharacteristic> character)
        => trait.CharacteristicId is long characteristicId
            ? character.GetCharacteristicById(characteristicId).Value / 10 + (trait.HowMany ?? 0)
            : trait.HowMany;
}
