/*
 * Builds one CharacteristicChangeHandler for each characteristic. Each handler gets its own plans
 * context, made of that characteristic's upgrade costs together with the shared maximum, plan
 * manager and message displayer, and the handler is set as the characteristic's UpdateHandler.
 */
using WH40kCharacterManager.data.dto;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.characteristics.change.events;
using WH40kCharacterManager.logic.characteristics.plan;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.logic.characteristics.change.factory;

public sealed class CharacteristicChangeHandlerFactory : ICharacteristicChangeHandlerFactory
{
    private readonly ICharacterChangeHandler _characterChangeHandler;
    private readonly IPlanManager _planManager;
    private readonly IMessageDisplayer _messageDisplayer;
    /// <summary>
    /// This is also the limit for plans: CharacteristicPlansState compares the last planned upgrade
    /// number against it.
    /// </summary>
    private readonly int _maximumUpgrades;

    public CharacteristicChangeHandlerFactory(ICharacterChangeHandler characterChangeHandler, IPlanManager planManager,
        IMessageDisplayer messageDisplayer, int maximumUpgrades)
    {
        _characterChangeHandler = characterChangeHandler;
        _planManager = planManager;
        _messageDisplayer = messageDisplayer;
        _maximumUpgrades = maximumUpgrades;
    }

    public ICharacteristicChangeHandler GetHandler(ICharacteristicChangeInternalEventsManager characteristicEventsNotifier,
        IReadOnlyList<int> upgradeXpCosts, ExtendedCharacterCharacteristic characteristic)
    {
        // upgradeXpCosts is stored by reference in the context. It needs an entry for each upgrade
        // up to _maximumUpgrades, because a new plan looks up its cost by its upgrade number.
        CharacteristicChangeHandler handler = new(characteristicEventsNotifier, characteristic, _characterChangeHandler,
            new CharacteristicPlansStateContext(upgradeXpCosts, _maximumUpgrades, _planManager, _messageDisplayer));
        // the characteristic's plans reach the plan manager and are performed through the handler
        characteristic.UpdateHandler = handler;
        return handler;
    }
}
