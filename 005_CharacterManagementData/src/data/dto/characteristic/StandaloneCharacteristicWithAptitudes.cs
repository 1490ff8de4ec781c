/*
 * A named characteristic definition that also carries the aptitudes setting its XP cost.
 */
using System.ComponentModel;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.characteristic;

namespace CharacterManagementData.data.dto.characteristic;

public class StandaloneCharacteristicWithAptitudes : StandaloneCharacteristic, IAdvanceWithThreeAptitudes
{
    public StandaloneCharacteristicWithAptitudes(string name) : base(name)
    {
    }

    /// <summary>
    /// Private init lets only initializers inside this class set it; until then it holds null
    /// despite its type.
    /// </summary>
    [ReadOnly(true)]
    public StandaloneAptitude FirstAptitude { get; private init; } = null!;

    [ReadOnly(true)]
    public StandaloneAptitude SecondAptitude { get; private init; } = null!;
}
