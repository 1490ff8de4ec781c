using WH40kCharacterManager.gui.common;
using WH40kCharacterManager.viewModel.skills;

namespace WH40kCharacterManager.gui.skill;

/// <summary>A specialist skill of the skills tab: a new speciality of it is typed in and added.</summary>
public sealed class SpecialistSkillTableRow(SpecialistSkillRowViewModel viewModel, Color rowColor)
    : SpecialistElementTableRow(viewModel.Name, viewModel.Aptitudes, null, viewModel.CanAddSpeciality, viewModel.AddSpeciality, rowColor);
