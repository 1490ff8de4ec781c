using CharacterManagementData.logic;

namespace WH40kCharacterManager.gui.characterCreation.woundsAndFate;

/// <summary>
/// The rolls of the wounds and fate points stage: a d5 for wounds and a d10 against the fate thresholds of the
/// chosen homeworld (each threshold reached, in order, gives one more fate point).
/// </summary>
public sealed class WoundsAndFateCreationSource
{
    private readonly Randomizer _randomizer = new();

    public WoundsAndFateCreationSource(IReadOnlyList<int> fateThresholds) => FateThresholds = fateThresholds;

    public IReadOnlyList<int> FateThresholds { get; }

    public int GetRandomWoundsRoll() => _randomizer.GetRandomWounds();

    public int GetRandomFatePoints() => _randomizer.GetFateBonus(FateThresholds);

    public int GetFatePointsForRoll(int roll) => FateThresholds.TakeWhile(threshold => roll >= threshold).Count();
}
