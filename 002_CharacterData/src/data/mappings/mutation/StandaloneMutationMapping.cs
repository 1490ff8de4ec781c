/*
 * Configures the GenericServices read mapping from MutationEntity to StandaloneMutation, turning
 * two child collections into flat lists of names and ids.
 */
using AutoMapper;
using CharacterData.data.dto.mutation;
using CharacterData.data.entities.mutation;
using GenericServices.Configuration;

namespace CharacterData.data.mappings.mutation;

public class StandaloneMutationMapping : PerDtoConfig<StandaloneMutation, MutationEntity>
{
    public sealed override Action<IMappingExpression<MutationEntity, StandaloneMutation>>? AlterReadMapping { get; } = cfg =>
    {
        // Projects each child in collection order; for example a mutation linked to talents with
        // ids 3 and 7 yields NewTalentIds of 3 and 7.
        cfg.ForMember(destination => destination.NewEliteAdvanceNames,
                x => x.MapFrom(source => source.MutationEliteAdvances.Select(advance => advance.name)))
            .ForMember(destination => destination.NewTalentIds,
                x => x.MapFrom(source => source.MutationTalents.Select(data => data.Talent.id)));
    };
}
