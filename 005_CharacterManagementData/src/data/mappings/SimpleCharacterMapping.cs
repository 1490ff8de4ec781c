/*
 * Configures how GenericServices maps character entities to SimpleCharacter-derived DTOs and back.
 * Reading parses the stored talent-set string and orders characteristics, while saving writes the
 * talent set's Name back, so both directions round-trip through that name.
 */
using AutoMapper;
using CharacterData.data.dto.mutation;
using CharacterData.data.entities;
using CharacterData.data.entities.mutation;
using CharacterData.data.mappings;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.characteristic;
using GenericServices;
using GenericServices.Configuration;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace CharacterManagementData.data.mappings;

public class SimpleCharacterMapping<CharacterDto>: PerDtoConfig<CharacterDto, CharacterEntity> where CharacterDto : SimpleCharacter
{
    /// <summary>
    /// Characteristics are sorted by characteristicId, so the DTO always receives them in that
    /// order.
    /// </summary>
    public override Action<IMappingExpression<CharacterEntity, CharacterDto>> AlterReadMapping { get; } = cfg =>
        cfg.ForMember(character => character.TalentSet, 
                        x => x.MapFrom(characters => TalentSet.ParseTalentSetName(characters.talentSet)))
            .ForMember(character => character.Characteristics, 
                        x => x.MapFrom(characters => 
                                        characters.Characteristics.OrderBy(characteristic => characteristic.characteristicId)));
    
    /// <summary>
    /// "AutoMapper" makes updates copy DTO properties onto the entity by mapping rather than by
    /// calling an entity method; sealed, so subclasses cannot change it.
    /// </summary>
    public sealed override string? UpdateMethod => "AutoMapper";
    public sealed override bool? UseSaveChangesWithValidation { get; } = true;

    public override Action<IMappingExpression<CharacterDto, CharacterEntity>> AlterSaveMapping => 
        cfg => cfg.ForMember(characters => characters.talentSet, x => x.MapFrom(character => character.TalentSet.Name));
}

/// <summary>
/// Non-generic form for SimpleCharacter itself.
/// </summary>
public class SimpleCharacterMapping: SimpleCharacterMapping<SimpleCharacter>;
