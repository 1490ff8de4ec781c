/*
 * Builds the control for one power row and the view model behind it. GetPowerRow picks a
 * multiple-instance row or a standard row from the power's IsMultiple flag. Both row kinds get a
 * new PowerEventManager that is shared only between that row and its view model. GetRowViewModel
 * looks up the character's copy of the power by name and picks two states from it: whether the
 * power is already added, and whether it has plans. The character and the event managers are read
 * from the context once, in the constructor.
 */
using System.Windows.Forms;
using CharacterData.data.dto.character.interfaces.power;
using CharacterManagementData.data.dto.power;
using CharacterManagementData.logic;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.power;
using WH40kCharacterManager.logic.power.events;
using WH40kCharacterManager.logic.power.state.addition;
using WH40kCharacterManager.logic.power.state.plans;
using WH40kCharacterManager.message;
using WH40kCharacterManager.viewModel.power;
using Character = WH40kCharacterManager.data.dto.character.Character;

namespace WH40kCharacterManager.gui.power.factory;

public sealed class PowerRowFactory : IPowerRowFactory
{
    private readonly Character _character;
    private readonly IRequirementsDataSource _requirementsDataSource;
    private readonly IPowerSetCostAndRequirementsManager _costAndRequirementsManager;
    private readonly ICharacterChangeEventManager _characterChangeEventManager;
    private readonly IPlanEventManager _planEventManager;
    private readonly IMessageDisplayer _messageDisplayer;

    public PowerRowFactory(CharacterContext context, IPowerSetCostAndRequirementsManager costAndRequirementsManager,
        IPlanEventManager planEventManager, IMessageDisplayer messageDisplayer)
    {
        // The character is captured at construction, so if the context later switches to another
        // character, rows from this factory still refer to the old one.
        _character = context.CurrentCharacter;
        _requirementsDataSource = context.RequirementsDataSource;
        _costAndRequirementsManager = costAndRequirementsManager;
        _characterChangeEventManager = context.CharacterChangeEventManager;
        _planEventManager = planEventManager;
        _messageDisplayer = messageDisplayer;
    }

    public UserControl GetPowerRow(StandalonePower power)
    {
        return power.IsMultiple ? GetMultiplePowerRow(power) : GetStandardPowerRow(power);
    }

    private MultiplePowerTableRow GetMultiplePowerRow(StandalonePower power)
    {
        // The same new instance goes to both the view model and the row, so events stay within
        // this one row.
        PowerEventManager powerEventManager = new();
        PowerRowViewModel viewModel = GetRowViewModel(power, powerEventManager);
        return new MultiplePowerTableRow(viewModel, _costAndRequirementsManager.RequirementsProviderFactory,
            powerEventManager);
    }

    public PowerTableRow GetStandardPowerRow(StandalonePower power)
    {
        PowerEventManager powerEventManager = new();
        PowerRowViewModel viewModel = GetRowViewModel(power, powerEventManager);
        return new PowerTableRow(viewModel, _costAndRequirementsManager.RequirementsProviderFactory,
            powerEventManager);
    }

    private PowerRowViewModel GetRowViewModel(StandalonePower power, PowerEventManager powerEventManager)
    {
        // Lookup is by Name, so a standalone power and a character power with the same name are
        // treated as the same power.
        WH40kCharacterManager.data.dto.power.ExtendedCharacterPower? characterPower = _character.GetPsychicPowerByName(power.Name);
        IPowerAdditionState additionState;
        if (characterPower == null)
        {
            // When the character lacks the power, a new character power wrapping the standalone
            // one is made. PowerNotAddedState gets an adapter over the character so it can add
            // that power later.
            characterPower = new WH40kCharacterManager.data.dto.power.ExtendedCharacterPower(power);
            additionState = new PowerNotAddedState(
                new CharacterPowerAdditionAdapter(_character), characterPower);
        }
        else
        {
            additionState = new PowerAlreadyAddedState();
        }

        // One context is shared by whichever plans state is chosen below, giving it the plan
        // manager and the message displayer.
        PowerPlansStateContext plansStateContext = new(_costAndRequirementsManager.PlanManager, _messageDisplayer);
        IPowerPlansState plansState;
        // The state is chosen once, when the row is built. A character power with zero plans
        // starts in NoPlansState, and one with one or more plans starts in DefaultStateWithPlans.
        if (characterPower.Plans.Count == 0)
        {
            var planLessState = new NoPlansState(characterPower, plansStateContext);
            plansState = planLessState;
        }
        else
        {
            var hasPlansState = new DefaultStateWithPlans(characterPower, plansStateContext);
            plansState = hasPlansState;
        }

        return new PowerRowViewModel(characterPower, additionState, _requirementsDataSource,
            _characterChangeEventManager, _costAndRequirementsManager, plansState, powerEventManager, _planEventManager);
    }
}
