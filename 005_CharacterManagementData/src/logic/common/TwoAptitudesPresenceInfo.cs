namespace CharacterManagementData.logic.common;

/// <summary>
/// Which of the two aptitudes of an advance the character has; the XP cost of the advance depends on it.
/// </summary>
public readonly struct TwoAptitudesPresenceInfo(bool isFirstPresent, bool isSecondPresent)
{
    public bool IsFirstPresent { get; } = isFirstPresent;

    public bool IsSecondPresent { get; } = isSecondPresent;

    public bool AreBothPresent => IsFirstPresent && IsSecondPresent;

    public bool IsAnyPresent => IsFirstPresent || IsSecondPresent;

    public bool IsExactlyOnePresent => IsFirstPresent ^ IsSecondPresent;

    public bool AreNonePresent => !IsAnyPresent;
}
