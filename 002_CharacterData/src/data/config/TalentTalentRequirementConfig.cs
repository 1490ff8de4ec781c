/*
 * Entity Framework Core mapping for the talent requirement link entity. It declares two
 * one-to-many relationships: one to Talent through talentId, listed in TalentRequirementsAsChild,
 * and one to Requirement through requirementId, listed in TalentRequirementsAsParent. Each has an
 * explicit constraint name.
 */
using CharacterData.data.entities.talent;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CharacterData.data.config;

public sealed class TalentTalentRequirementConfig : IEntityTypeConfiguration<TalentTalentRequirementEntity> {

	public void Configure(EntityTypeBuilder<TalentTalentRequirementEntity> builder) {
		builder
			.HasOne(ppr => ppr.Talent)
			.WithMany(p => p.TalentRequirementsAsChild)
			.HasForeignKey(ppr => ppr.talentId)
			.HasConstraintName("talentId");
		builder
			.HasOne(ppr => ppr.Requirement)
			.WithMany(p => p.TalentRequirementsAsParent)
			.HasForeignKey(ppr => ppr.requirementId)
			.HasConstraintName("requirementId");
	}
}
