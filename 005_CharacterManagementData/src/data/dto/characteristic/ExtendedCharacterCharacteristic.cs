/*
 * Wraps a characteristic whose standalone definition carries aptitudes. It exposes that
 * definition's first and second aptitudes and makes copies that keep the upgrade counters.
 */
using CharacterData.data.dto.aptitude;
using System.Text.Json.Serialization;

namespace CharacterManagementData.data.dto.characteristic;

/// <summary>
/// A characteristic of a character, with the aptitudes that set its XP cost.
/// </summary>
public class ExtendedCharacterCharacteristic : CharacterData.data.dto.characteristic.ExtendedCharacterCharacteristic,
    IReadOnlyCharacterCharacteristicWithNameAndAptitudes
{
    public ExtendedCharacterCharacteristic(StandaloneCharacteristicWithAptitudes standaloneCharacteristic, int value)
        : base(standaloneCharacteristic, value)
    {
    }

    public ExtendedCharacterCharacteristic(ExtendedCharacterCharacteristic original, int value)
        : base(original, value)
    {
    }

    /// <summary>
    /// Casts the base definition; the cast throws InvalidCastException if that definition is not a
    /// StandaloneCharacteristicWithAptitudes.
    /// </summary>
    [JsonIgnore]
    public new StandaloneCharacteristicWithAptitudes StandaloneCharacteristic
        => (StandaloneCharacteristicWithAptitudes)base.StandaloneCharacteristic;

    /// <summary>
    /// JsonIgnore keeps these derived values out of serialized output, since they are read from the
    /// definition.
    /// </summary>
    [JsonIgnore]
    public StandaloneAptitude FirstAptitude => StandaloneCharacteristic.FirstAptitude;

    [JsonIgnore]
    public StandaloneAptitude SecondAptitude => StandaloneCharacteristic.SecondAptitude;

    /// <summary>
    /// The initializer copies HowManyUpdates, MinimumValue and EliteBonus explicitly alongside the
    /// value passed to the copy constructor.
    /// </summary>
    public override object Clone() => new ExtendedCharacterCharacteristic(this, Value)
    {
        HowManyUpdates = HowManyUpdates,
        MinimumValue = MinimumValue,
        EliteBonus = EliteBonus
    };
}
