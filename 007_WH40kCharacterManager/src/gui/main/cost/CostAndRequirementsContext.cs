/*
 * Chooses, once per instance, either the master or the standard versions of the plan manager, save
 * preparation handler and talent, power and skill set managers. All of them are wired to the same
 * change handler and the same plan manager. Switching modes takes a new context, because every one
 * of these is fixed in the constructor.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.gui.characteristic;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.gui.power;
using WH40kCharacterManager.gui.talent;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.character.save;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.skill;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.gui.main.cost;

/// <summary>What the tabs of one shown character share: its plans and how buying is checked, as a player buys
/// (XP and requirements) or in master mode (anything goes, no plans).</summary>
public sealed class CostAndRequirementsContext : ICostAndRequirementsContext
{
    private readonly CharacterContext _characterContext;
    private readonly IMessageDisplayer _messageDisplayer;

    public CostAndRequirementsContext(CharacterContext characterContext, IMessageDisplayer messageDisplayer, bool isMasterMode)
    {
        _characterContext = characterContext;
        _messageDisplayer = messageDisplayer;
        // The change handler is the character context's change event manager itself, so changes
        // made through these managers go through that event manager.
        CharacterChangeHandler = characterContext.CharacterChangeEventManager;
        // In master mode the plan manager is an EmptyPlanManager, and every manager below receives
        // it instead of a PlanManager.
        PlanManager = isMasterMode ? new EmptyPlanManager() : new PlanManager();
        CharacterSavePreparationHandler = isMasterMode ? new MasterCharacterSavePreparationHandler() : new StandardCharacterSavePreparationHandler();
        // Talent, power and skill managers all receive the same PlanManager instance, so one plan
        // manager serves all three.
        TalentSetCostAndRequirementsManager = isMasterMode
            ? new MasterTalentSetCostAndRequirementsManager(CharacterChangeHandler, PlanManager)
            : new StandardTalentSetCostAndRequirementsManager(CharacterChangeHandler, PlanManager);
        PowerSetCostAndRequirementsManager = isMasterMode
            ? new MasterPowerSetCostAndRequirementsManager(CharacterChangeHandler, PlanManager)
            : new StandardPowerSetCostAndRequirementsManager(CharacterChangeHandler, PlanManager);
        SkillSetCostAndRequirementsManager = isMasterMode
            ? new MasterSkillSetCostAndRequirementsManager(CharacterChangeHandler, PlanManager)
            : new StandardSkillSetCostAndRequirementsManager(CharacterChangeHandler, PlanManager);
    }

    public IPlanManager PlanManager { get; }

    public ICharacterChangeHandler CharacterChangeHandler { get; }

    public ICharacterSavePreparationHandler CharacterSavePreparationHandler { get; }

    public ITalentSetCostAndRequirementsManager TalentSetCostAndRequirementsManager { get; }

    public IPowerSetCostAndRequirementsManager PowerSetCostAndRequirementsManager { get; }

    public ISkillSetCostAndRequirementsManager SkillSetCostAndRequirementsManager { get; }

    /// <summary>
    /// One fate control factory per context.
    /// </summary>
    public IFateControlFactory FateControlFactory { get; } = new FateControlFactory();

    /// <summary>
    /// Builds a new manager on every call, sharing this context's change handler and plan manager.
    /// maximumUpgrades is passed through unchanged.
    /// </summary>
    public ICharacteristicRowCostAndRequirementsManager GetCharacteristicRowCostAndRequirementsManager(
        IRequirementsDataSource requirementsDataSource, int maximumUpgrades)
        => new CharacteristicRowCostAndRequirementsManager(requirementsDataSource, CharacterChangeHandler,
            _characterContext.CharacterChangeEventManager, PlanManager, _messageDisplayer, maximumUpgrades);
}
