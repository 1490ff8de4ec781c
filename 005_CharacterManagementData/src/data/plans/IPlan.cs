namespace CharacterManagementData.data.plans;

/// <summary>
/// A planned upgrade of a character's element: its XP cost, its priority among the plans and a comment.
/// </summary>
public interface IPlan
{
    int Xp { get; }

    int Priority { get; set; }

    string? Comment { get; }
}
