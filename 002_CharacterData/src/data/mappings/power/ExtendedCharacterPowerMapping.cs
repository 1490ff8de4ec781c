/*
 * Makes the save mapping from ExtendedCharacterPower to CharacterPowerEntity skip the Power
 * reference, so AutoMapper leaves that member alone.
 */
using AutoMapper;
using CharacterData.data.dto.power;
using CharacterData.data.entities.power;

namespace CharacterData.data.mappings.power;

public sealed class ExtendedCharacterPowerMapping : SavingMapping<ExtendedCharacterPower, CharacterPowerEntity>
{
    public override Action<IMappingExpression<ExtendedCharacterPower, CharacterPowerEntity>>? SpecificAlterSaveMapping { get; } = cfg =>
    {
        cfg.ForMember(p => p.Power, x => x.Ignore());
    };
}
