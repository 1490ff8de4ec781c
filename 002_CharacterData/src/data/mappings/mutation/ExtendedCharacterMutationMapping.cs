/*
 * Alters the read direction, from CharacterMutationEntity to ExtendedCharacterMutation, by
 * flattening name, description and wounds bonus out of the linked MutationEntity into the DTO.
 */
using AutoMapper;
using CharacterData.data.dto.mutation;
using CharacterData.data.entities.mutation;
using GenericServices.Configuration;

namespace CharacterData.data.mappings.mutation;

public class ExtendedCharacterMutationMapping : SavingMapping<ExtendedCharacterMutation, CharacterMutationEntity>
{
    public sealed override Action<IMappingExpression<CharacterMutationEntity, ExtendedCharacterMutation>>? AlterReadMapping { get; } = cfg =>
    {
        // Each source path goes through the Mutation reference, so it must be available on the
        // entity being read for the DTO to get these values.
        cfg.ForMember(destination => destination.Name, x => x.MapFrom(source => source.Mutation.name));
        cfg.ForMember(destination => destination.Description, x => x.MapFrom(source => source.Mutation.description));
        cfg.ForMember(destination => destination.WoundsBonus, x => x.MapFrom(source => source.Mutation.woundsBonus));
    };
}
