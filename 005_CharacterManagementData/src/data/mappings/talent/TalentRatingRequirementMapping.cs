/*
 * Changes only the read mapping from TalentRatingRequirementEntity to RatingRequirement, turning
 * the stored ratingType name into AdvanceType through EliteAdvanceData.GetTypeByName. The power
 * requirement mapping uses the same lookup.
 */
using AutoMapper;
using CharacterData.data.dto;
using CharacterData.data.entities.talent;
using CharacterData.data.enums;
using CharacterManagementData.data.talentRequirements;
using GenericServices.Configuration;

namespace CharacterManagementData.data.mappings.talent;

public class TalentRatingRequirementMapping: PerDtoConfig<RatingRequirement, TalentRatingRequirementEntity>
{
    public override Action<IMappingExpression<TalentRatingRequirementEntity, RatingRequirement>>? AlterReadMapping { get; } = cfg =>
    {
        cfg.ForMember(destination => destination.AdvanceType, 
                        x => x.MapFrom(source => EliteAdvanceData.GetTypeByName(source.ratingType)));
    };
}
