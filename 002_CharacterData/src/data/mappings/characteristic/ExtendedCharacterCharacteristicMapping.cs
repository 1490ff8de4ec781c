/*
 * Changes the DTO-to-entity save mapping for character characteristics so AutoMapper skips the
 * Characteristic reference; the override is sealed, so subclasses cannot replace it.
 */
using AutoMapper;
using CharacterData.data.dto.characteristic;
using CharacterData.data.entities;
using GenericServices.Configuration;

namespace CharacterData.data.mappings.characteristic;

public class ExtendedCharacterCharacteristicMapping : SavingMapping<ExtendedCharacterCharacteristic, CharacterCharacteristicEntity>
{
    public sealed override Action<IMappingExpression<ExtendedCharacterCharacteristic, CharacterCharacteristicEntity>>? SpecificAlterSaveMapping { get; } = cfg =>
    {
        cfg.ForMember(c => c.Characteristic, x => x.Ignore());
    };
}
