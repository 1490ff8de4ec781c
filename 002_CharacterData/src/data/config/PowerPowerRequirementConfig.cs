/*
 * Entity Framework Core mapping for the power requirement link entity. It declares two one-to-many
 * relationships: one to Power through powerId, listed in PowerRequirementsAsChild, and one to
 * Requirement through requirementId, listed in PowerRequirementsAsParent. Each has an explicit
 * constraint name.
 */
using CharacterData.data.entities.power;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CharacterData.data.config;

public sealed class PowerPowerRequirementConfig : IEntityTypeConfiguration<PowerPowerRequirementEntity> {

	public void Configure(EntityTypeBuilder<PowerPowerRequirementEntity> builder) {
		builder
			.HasOne(ppr => ppr.Power)
			.WithMany(p => p.PowerRequirementsAsChild)
			.HasForeignKey(ppr => ppr.powerId)
			.HasConstraintName("powerId");
		builder
			.HasOne(ppr => ppr.Requirement)
			.WithMany(p => p.PowerRequirementsAsParent)
			.HasForeignKey(ppr => ppr.requirementId)
			.HasConstraintName("requirementId");
	}
}
