using CharacterData.data.dto.talent;

namespace CharacterData.logic.talent;

/// <summary>
/// Comparer that is ordering based on <see cref="ITalentFullInfo.Tier"/> in first place and based on its name after this.
/// </summary>
public sealed class TalentsTierComparer : TalentsNameComparer<ITalentFullInfo>
{
    /// <inheritdoc />
    protected override int CompareNotNull(ITalentFullInfo first, ITalentFullInfo second)
    {
        int result = first.Tier.CompareTo(second.Tier);
        return result != 0 ? result : base.CompareNotNull(first, second);
    }
}
