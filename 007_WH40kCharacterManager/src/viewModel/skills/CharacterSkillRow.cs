/*
 * Declares parameterless delegates for rank changes, skill plan use and plan button adjustment.
 */
namespace WH40kCharacterManager.viewModel.skills;

public delegate void HandleRankBoughtChanged();
public delegate void HandleSkillPlanUsed();
public delegate void HandleAdjustPlanButtonRequest();
