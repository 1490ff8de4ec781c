/*
 * Makes a rows factory for a character context. It reads the current character, gets from the cost
 * and requirements context a row manager capped at that character's maximum number of XP upgrades,
 * and passes on the shared plan manager and plan events.
 */
using CharacterManagementData.logic.characteristics;
using WH40kCharacterManager.gui.main.cost;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.plan;

namespace WH40kCharacterManager.gui.characteristic.factory;

public sealed class CharacteristicRowsAbstractFactory : ICharacteristicRowsAbstractFactory
{
    private readonly ICostAndRequirementsContext _costAndRequirementsContext;
    private readonly IPlanEventManager _planEventManager;

    public CharacteristicRowsAbstractFactory(ICostAndRequirementsContext costAndRequirementsContext, IPlanEventManager planEventManager)
    {
        _costAndRequirementsContext = costAndRequirementsContext;
        _planEventManager = planEventManager;
    }

    public ICharacteristicRowsFactory GetFactory(CharacterContext characterContext)
    {
        // The character is read once here, so a later change of the context's current character
        // needs a new factory.
        var character = characterContext.CurrentCharacter;
        var rowManager = _costAndRequirementsContext.GetCharacteristicRowCostAndRequirementsManager(
            characterContext.RequirementsDataSource, new CharacteristicXpManager(character).GetMaximumXpUpgrades());
        return new CharacteristicRowsFactory(character, rowManager, _costAndRequirementsContext.PlanManager, _planEventManager);
    }
}
