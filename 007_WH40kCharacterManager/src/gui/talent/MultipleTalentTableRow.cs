using WH40kCharacterManager.gui.requirements;
using WH40kCharacterManager.logic.talent.events;
using WH40kCharacterManager.viewModel.talents;

namespace WH40kCharacterManager.gui.talent;

/// <summary>A talent bought several times: as <see cref="TalentTableRow"/>, with a count instead of a check box.</summary>
public sealed class MultipleTalentTableRow : TalentTableRow
{
    private const int MaximumCount = 99;

    public MultipleTalentTableRow(CharacterTalentRowViewModel viewModel, IRequirementsProviderFactory requirementsProviderFactory,
        ITalentEventPublisher talentEventPublisher, Color rowColor)
        : base(viewModel, requirementsProviderFactory, talentEventPublisher, rowColor, new NumericUpDown
        {
            Anchor = AnchorStyles.None, Maximum = MaximumCount, Name = "_howManySpinbox", Size = new Size(45, 21),
            Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 238),
        })
    {
        HowManySpinbox.ValueChanged += (_, _) => HandleHowManyChosen();
    }

    private NumericUpDown HowManySpinbox => (NumericUpDown)BuyControl;

    protected override int ChosenHowMany => (int)HowManySpinbox.Value;

    protected override void ShowHowMany(int howMany) => HowManySpinbox.Value = howMany;

    // the count can only go where the talent can be bought or given back
    protected override void AdjustBuyControl(bool canBeBought, bool canBeUnbought)
    {
        HowManySpinbox.Minimum = canBeUnbought ? ViewModel.MinimumHowMany : ViewModel.HowMany;
        HowManySpinbox.Maximum = canBeBought ? MaximumCount : ViewModel.HowMany;
    }
}
