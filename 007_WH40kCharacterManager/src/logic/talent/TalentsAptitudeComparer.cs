using CharacterData.logic.talent;
using CharacterManagementData.data.dto.talent;

namespace WH40kCharacterManager.logic.talent;

/// <summary>
/// Orders talents by their first aptitude, then their second aptitude, then their name.
/// </summary>
public sealed class TalentsAptitudeComparer : TalentsNameComparer<ITalentWithAptitudes>
{
    protected override int CompareNotNull(ITalentWithAptitudes first, ITalentWithAptitudes second)
    {
        int result = string.Compare(first.FirstAptitude?.Name, second.FirstAptitude?.Name);
        if (result == 0)
        {
            result = string.Compare(first.SecondAptitude?.Name, second.SecondAptitude?.Name);
        }
        return result != 0 ? result : base.CompareNotNull(first, second);
    }
}
