/*
 * Builds one UI row per skill. A specialist skill with no chosen speciality gets a specialist row.
 * Every other skill gets a standard row, whose states depend on whether the character already owns
 * the skill and whether it has plans. In a standard row the rank checkboxes and the row view model
 * are wired to each other by two events, one in each direction, and the same rank XP costs feed
 * every part that needs them.
 */
using System.Drawing;
using System.Windows.Forms;
using CharacterData.data.dto.skill;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.skill;
using WH40kCharacterManager.logic.skill.events;
using WH40kCharacterManager.logic.skill.state.addition;
using WH40kCharacterManager.logic.skill.state.plan;
using WH40kCharacterManager.message;
using WH40kCharacterManager.viewModel.skills;
using ICharacterChangeEventManager = WH40kCharacterManager.logic.character.change.ICharacterChangeEventManager;
using ExtendedCharacterSkill = WH40kCharacterManager.data.dto.skill.ExtendedCharacterSkill;

namespace WH40kCharacterManager.gui.skill.factory;

public sealed class SkillRowFactory : ISkillRowFactory
{
    private readonly Character _character;
    private readonly IRequirementsDataSource _requirementsDataSource;
    private readonly SkillXpManager _skillXpManager;
    private readonly ISkillSetCostAndRequirementsManager _config;
    private readonly ICharacterChangeEventManager _characterChangeEventManager;
    private readonly ISpecialistSkillEventsNotifier _skillEventsNotifier;
    private readonly IPlanEventManager _planEventManager;
    private readonly IMessageDisplayer _messageDisplayer;

    public SkillRowFactory(
        Character character,
        IRequirementsDataSource requirementsDataSource,
        SkillXpManager skillXpManager,
        ISkillSetCostAndRequirementsManager config,
        ICharacterChangeEventManager characterChangeEventManager,
        IPlanEventManager planEventManager,
        IMessageDisplayer messageDisplayer,
        ISpecialistSkillEventsNotifier skillEventsNotifier
    )
    {
        _character = character;
        _requirementsDataSource = requirementsDataSource;
        _skillXpManager = skillXpManager;
        _config = config;
        _characterChangeEventManager = characterChangeEventManager;
        _skillEventsNotifier = skillEventsNotifier;
        _planEventManager = planEventManager;
        _messageDisplayer = messageDisplayer;
    }

    public UserControl GetSkillRow(ISkillWithAptitudes? skill)
    {
        // The colour is computed once, before the branch, and used by both row kinds.
        Color rowColor = _skillXpManager.GetDrawingColor(skill);
        // For example, a specialist skill whose Speciality is null gets the specialist row; the
        // same skill with a speciality set goes to the standard row.
        return skill is { IsSpecialist: true, Speciality: null }
            ? GetSpecialityRow(skill, rowColor)
            : GetStandardRow(skill, rowColor);
    }

    private SpecialistSkillTableRow GetSpecialityRow(
        ISkillWithAptitudes skill,
        Color rowColor
    )
    {
        return new SpecialistSkillTableRow(
            new SpecialistSkillRowViewModel(_character, skill, _skillEventsNotifier),
            rowColor
        );
    }

    private SkillTableRow GetStandardRow(ISkillWithAptitudes originalSkill, Color rowColor)
    {
        // Looks up the character's own copy by id and speciality; null means the character does
        // not have this skill yet.
        ExtendedCharacterSkill? skill = _character.GetSkillById(
            originalSkill.SkillId,
            originalSkill.Speciality
        );
        bool skillExists = skill is not null;

        // When the character lacks the skill, a character skill built from the definition stands
        // in, so the row can still display and plan it.
        skill ??= originalSkill.CreateCharacterSkill(null);

        // A skill the character lacks gets a state that can add it to the character through the
        // adapter; an owned skill gets the already-added state.
        ISkillAdditionState additionState = !skillExists
            ? new SkillNotAddedState(new CharacterSkillAdditionAdapter(_character), skill)
            : new SkillAlreadyAddedState();

        // The per-rank XP costs come from the skill definition and are reused by the plan context,
        // the checkbox view model and the initial upgrade state, so all three work from the same
        // numbers.
        int[] xpCosts = CharacterManagementData.logic.skill.SkillXpManager.GetRankXpCosts(originalSkill, _requirementsDataSource);
        SkillPlansStateContext planStateContext = new(xpCosts,
            _config.PlanManager, _messageDisplayer);
        // The choice depends only on whether the skill has at least one plan when the row is
        // built.
        ISkillPlansState planState = skill.Plans.Count != 0
            ? new DefaultStateWithPlans(skill, planStateContext)
            : new NoPlansState(skill, planStateContext);

        SkillRowViewModel rowViewModel = new(
            skill,
            additionState,
            planState,
            _config,
            _planEventManager
        );

        // The same event manager goes to the initial upgrade state and to the checkbox panel,
        // linking the two.
        SkillUpgradeEventManager skillUpgradeEventManager = new();
        SkillCheckboxesViewModel upgradeStateViewModel = new(
            _config.MinimumForMultipleOptionProvider.GetMinimumForMultipleOption(skill.MinimumRank),
            skill.Rank,
            xpCosts,
            _characterChangeEventManager,
            _config.GetInitialSkillUpgradeState(skill, skillUpgradeEventManager, xpCosts),
            _requirementsDataSource
        );
        // Checkbox presses update the row view model's bought rank, and a plan used from the row
        // upgrades the checkboxes; both objects belong to the same row.
        upgradeStateViewModel.CheckboxPressed += rowViewModel.HandleRankBoughtChanged;
        rowViewModel.PlanUsed += upgradeStateViewModel.HandleUpgradeFromPlan;

        SkillCheckboxes upgradePanel = new(
            skill.Rank,
            upgradeStateViewModel,
            skillUpgradeEventManager
        )
        {
            Margin = new Padding(1, 0, 0, 0),
            Anchor = AnchorStyles.None,
            Dock = DockStyle.Fill,
        };

        return new SkillTableRow(rowViewModel, upgradePanel, rowColor);
    }
}
