using CharacterData.logic.talent;
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.logic;
using CharacterManagementData.logic.talent;

namespace WH40kCharacterManager.logic.talent;

/// <summary>
/// Orders talents by their XP cost for the current character (tier and the character's matching aptitudes), then by their name.
/// </summary>
public sealed class TalentsCostComparer : TalentsNameComparer<ITalentWithAptitudes>
{
    private readonly IRequirementsDataSource _requirementsDataSource;

    public TalentsCostComparer(IRequirementsDataSource requirementsDataSource) => _requirementsDataSource = requirementsDataSource;

    protected override int CompareNotNull(ITalentWithAptitudes first, ITalentWithAptitudes second)
    {
        int result = TalentXpManager.GetXp(first, _requirementsDataSource).CompareTo(TalentXpManager.GetXp(second, _requirementsDataSource));
        return result != 0 ? result : base.CompareNotNull(first, second);
    }
}
