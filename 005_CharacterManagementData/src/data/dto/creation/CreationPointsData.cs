using CharacterManagementData.data.enums;
using System.Text.Json.Serialization;

namespace CharacterManagementData.data.dto.creation;

/// <summary>
/// This DTO represents configuration for a type of creation.
/// </summary>
/// <param name="pointsChoiceType">How the points are assigned to the creation type.</param>
/// <param name="fixedPoints">How many fixed points the creation type gets.</param>
/// <param name="pointsRollType">If random, which roll method is used to determine the number of points.</param>
public sealed class CreationPointsData(PointsChoiceType pointsChoiceType,
    int fixedPoints,
    RollType pointsRollType)
{
    /// <summary>
    /// The enum is kept out of JSON; PointType below writes its name instead.
    /// </summary>
    [JsonIgnore]
    public PointsChoiceType PointsChoiceType { get; } = pointsChoiceType;
    public string PointType => PointsChoiceType.ToString();
    public int FixedPoints { get; } = fixedPoints;
    [JsonIgnore]
    public RollType PointsRollType { get; } = pointsRollType;
    public string PointsRoll => PointsRollType.ToString();
    /// <summary>
    /// Emptiness depends only on the choice type; fixed points and roll type are not checked.
    /// </summary>
    public bool IsEmpty => PointsChoiceType == PointsChoiceType.NONE;
    /// <summary>
    /// One shared instance, safe to reuse because every property is get-only.
    /// </summary>
    public static CreationPointsData Empty { get; } = new CreationPointsData(PointsChoiceType.NONE, 0, RollType.NONE);
}
