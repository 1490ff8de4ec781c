/*
 * Extends a standalone skill with its two aptitudes as nullable objects rather than ids, to meet
 * ISkillWithAptitudes. Both are private init-only and flagged read-only.
 */
using System.ComponentModel;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.skill;

namespace CharacterManagementData.data.dto.skill;

public class StandaloneSkillWithAptitudes : StandaloneSkill, ISkillWithAptitudes
{
    public StandaloneSkillWithAptitudes(string name) : base(name)
    {
    }

    [ReadOnly(true)]
    public StandaloneAptitude? FirstAptitude { get; private init; }

    [ReadOnly(true)]
    public StandaloneAptitude? SecondAptitude { get; private init; }
}
