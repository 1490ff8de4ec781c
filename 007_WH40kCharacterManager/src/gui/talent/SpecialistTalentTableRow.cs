using WH40kCharacterManager.gui.common;
using WH40kCharacterManager.viewModel.talents;

namespace WH40kCharacterManager.gui.talent;

/// <summary>A specialist talent of the talents tab: a new speciality of it is typed in and added.</summary>
public sealed class SpecialistTalentTableRow(SpecialistTalentRowViewModel viewModel, Color rowColor)
    : SpecialistElementTableRow(viewModel.Name, viewModel.Aptitudes, viewModel.XpCost, viewModel.CanAddSpeciality, viewModel.AddSpeciality, rowColor);
