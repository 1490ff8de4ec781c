/*
 * Bundle of the plan, change, cost and requirement services that the main panels read, together
 * with a fate control factory. It extends ICharacterSavePreparationHandlerSource, so one object
 * also serves where that source is expected. Apart from the save handler, its members match those
 * of ICostAndRequirementsManager.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.gui.characteristic;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.gui.power;
using WH40kCharacterManager.gui.talent;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.character.save;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.skill;

namespace WH40kCharacterManager.gui.main.cost;

public interface ICostAndRequirementsContext : ICharacterSavePreparationHandlerSource
{
    #region fields

    IPlanManager PlanManager { get; }
    
    ICharacterChangeHandler CharacterChangeHandler { get; }

    ITalentSetCostAndRequirementsManager TalentSetCostAndRequirementsManager { get; }

    IPowerSetCostAndRequirementsManager PowerSetCostAndRequirementsManager { get; }

    ISkillSetCostAndRequirementsManager SkillSetCostAndRequirementsManager { get; }
    
    IFateControlFactory FateControlFactory { get; }

    #endregion fields
    
    #region methods

    /// <summary>
    /// Unlike the properties, a characteristic row manager is built on each request, for a given
    /// requirements data source and a maximum number of upgrades.
    /// </summary>
    ICharacteristicRowCostAndRequirementsManager GetCharacteristicRowCostAndRequirementsManager(
        IRequirementsDataSource requirementsDataSource, int maximumUpgrades);
    
    #endregion methods
}
