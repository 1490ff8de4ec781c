/*
 * Extends a standalone skill with the ids of its two aptitudes and links it to SkillEntity for
 * GenericServices mapping. Both ids are init-only, private, and flagged read-only.
 */
using System.ComponentModel;
using CharacterData.data.dto.skill;
using CharacterData.data.entities;
using GenericServices;

namespace CharacterManagementData.data.dto.skill;

public sealed class StandaloneSkillWithAptitudeIds : StandaloneSkill, ILinkToEntity<SkillEntity>
{
    public StandaloneSkillWithAptitudeIds(string name) : base(name)
    {
    }

    [ReadOnly(true)]
    public long FirstAptitudeId { get; private init; }

    [ReadOnly(true)]
    public long SecondAptitudeId { get; private init; }
}
