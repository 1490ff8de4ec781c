namespace CharacterManagementData.data.dto.choiceResult;

/// <summary>
/// Aptitudes an advance grants without a choice, and whether they replace the character's current ones.
/// </summary>
public interface IAptitudesToHandle
{
    IList<AptitudeBaseData> MandatoryAptitudesData { get; }

    bool DiscardOldAptitudes { get; }
}
