/*
 * Maps ExtendedCharacterCharacteristic DTOs onto CharacterCharacteristicEntity for saving, with
 * one extra rule added through the base class's AutoMapper hook.
 */
using System;
using AutoMapper;
using CharacterData.data.entities;
using CharacterData.data.mappings;
using CharacterManagementData.data.dto.characteristic;

namespace CharacterManagementData.data.mappings;

public sealed class ExtendedCharacterCharacteristicMapping :
    SavingMapping<ExtendedCharacterCharacteristic, CharacterCharacteristicEntity>
{
    public sealed override Action<IMappingExpression<ExtendedCharacterCharacteristic, CharacterCharacteristicEntity>>
        SpecificAlterSaveMapping => cfg =>
    {
        // The entity's Characteristic member is skipped, so AutoMapper leaves it as it is on the
        // entity instead of filling it from the DTO.
        cfg.ForMember(p => p.Characteristic, x => x.Ignore());
    };
}
