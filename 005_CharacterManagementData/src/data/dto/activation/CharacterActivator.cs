using CharacterData.data.dto;
using CharacterManagementData.data.dto.creation;

namespace CharacterManagementData.data.dto.activation;

/// <summary>
/// What activating a character writes to it: it becomes active, gets back the XP kept aside while it was inactive
/// (its spent XP being what the creation took from the starting XP), and keeps the powers and talents bought before activation.
/// </summary>
public abstract class CharacterActivator<PowerDto, TalentDto> : DtoWithId
{
    protected CharacterActivator(long id, CreationTypeBaseData creationTypeBaseData, int backupXp,
        IEnumerable<PowerDto> powers, IEnumerable<TalentDto> talents)
    {
        Id = id;
        XpToSpend = backupXp;
        XpSpent = creationTypeBaseData.StartingXp - backupXp;
        Powers = powers.ToList();
        Talents = talents.ToList();
    }

    public bool Active => true;
    public int XpToSpend { get; }
    public int XpSpent { get; }
    public int? BackupXp => null;
    public IReadOnlyList<PowerDto> Powers { get; }
    public IReadOnlyList<TalentDto> Talents { get; }
}
