/*
 * Adjusts only the read direction from PowerRatingRequirementEntity to RatingRequirement. The
 * stored ratingType string is turned into an AdvanceType by EliteAdvanceData.GetTypeByName, and
 * other members keep AutoMapper's default mapping.
 */
using AutoMapper;
using CharacterData.data.dto;
using CharacterData.data.entities.power;
using CharacterData.data.enums;
using CharacterManagementData.data.powerRequirements;
using GenericServices.Configuration;

namespace CharacterManagementData.data.mappings.power;

public class PowerRatingRequirementMapping: PerDtoConfig<RatingRequirement, PowerRatingRequirementEntity>
{
    public override Action<IMappingExpression<PowerRatingRequirementEntity, RatingRequirement>>? AlterReadMapping { get; } = cfg =>
    {
        cfg.ForMember(destination => destination.AdvanceType, 
                        x => x.MapFrom(source => EliteAdvanceData.GetTypeByName(source.ratingType)));
    };
}
