using WH40kCharacterManager.error.character;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.logic;
using WH40kCharacterManager.viewModel.main;

namespace WH40kCharacterManager.gui;

public sealed class MainForm : Form
{
    private readonly MainFormViewModel _viewModel;
    private readonly MenuStripViewModel _menuStripViewModel;
    private readonly MainTabPanelViewModel _tabPanelViewModel;
    private readonly ICharacterCreationDialogFactory _characterCreationDialogFactory;
    private readonly IUserChoiceHandler _userChoiceHandler;
    private readonly MenuStrip _menuStrip = new();
    private readonly TabControl _tabControl = new() { Dock = DockStyle.Fill, Name = "_tabControl" };
    private readonly ToolStripMenuItem _saveMenuItem;
    private bool _unsavedChangesChecked;

    public MainForm(MainFormViewModel viewModel, MenuStripViewModel menuStripViewModel, MainTabPanelViewModel tabPanelViewModel,
                    ICharacterCreationDialogFactory characterCreationDialogFactory, IUserChoiceHandler userChoiceHandler,
                    IUserActivityForErrorStorage userActivityStorage)
    {
        _viewModel = viewModel;
        _menuStripViewModel = menuStripViewModel;
        _tabPanelViewModel = tabPanelViewModel;
        _characterCreationDialogFactory = characterCreationDialogFactory;
        _userChoiceHandler = userChoiceHandler;

        Text = "WH40k Character Manager";
        ClientSize = new Size(1024, _viewModel.ScreenHeight);

        _saveMenuItem = new ToolStripMenuItem("Save character", null, HandleSaveClicked) { Enabled = false };
        var characterMenu = new ToolStripMenuItem("Character");
        characterMenu.DropDownItems.Add(new ToolStripMenuItem("New character", null, HandleNewCharacterClicked));
        characterMenu.DropDownItems.Add(_saveMenuItem);
        var helpMenu = new ToolStripMenuItem("Help");
        helpMenu.DropDownItems.Add(new ToolStripMenuItem("Check for update", null, HandleCheckForUpdateClicked));
        _menuStrip.Items.AddRange(new ToolStripItem[] { characterMenu, helpMenu });

        MainMenuStrip = _menuStrip;
        Controls.Add(_tabControl);
        Controls.Add(_menuStrip);

        _viewModel.MainFormEnabledChanged += enabled => Enabled = enabled;
        _viewModel.ScreenHeightChanged += height => ClientSize = new Size(ClientSize.Width, height);
        _tabPanelViewModel.TabsChanged += RecreateTabs;
        _menuStripViewModel.CharacterReset += () => _saveMenuItem.Enabled = false;

        Load += async (_, _) => await _viewModel.LoadRememberedCharacterAsync();
        FormClosing += HandleFormClosing;
        _tabControl.SelectedIndexChanged +=
            (_, _) => userActivityStorage.SetWhichCharacterSectionUserIsWorkingOn(_tabControl.SelectedTab?.Text);
    }

    private void RecreateTabs()
    {
        foreach (TabPage page in _tabControl.TabPages.Cast<TabPage>().ToList())
            page.Dispose();

        foreach (TabContentSetupConfig config in _tabPanelViewModel.GetTabContentSetupConfigs())
        {
            UserControl content = config.TabContentFactory.GetTabContent();
            content.Dock = DockStyle.Fill;

            var page = new TabPage(config.TabName) { AutoScroll = true };
            page.Controls.Add(content);
            _tabControl.TabPages.Add(page);
        }

        _saveMenuItem.Enabled = _tabControl.TabCount > 0;
        if (_tabControl.TabCount > 0)
            _tabPanelViewModel.DisplayCharacterSetupInfo();
    }

    private async void HandleNewCharacterClicked(object? sender, EventArgs e)
    {
        _menuStripViewModel.PrepareForCharacterCreation();
        var dialog = await _characterCreationDialogFactory.GetCharacterCreationDialogAsync();
        dialog.Show(this);
    }

    private async void HandleSaveClicked(object? sender, EventArgs e) => await _menuStripViewModel.SaveCharacterAsync();

    private async void HandleCheckForUpdateClicked(object? sender, EventArgs e) => await _menuStripViewModel.CheckForUpdateAsync();

    private async void HandleFormClosing(object? sender, FormClosingEventArgs e)
    {
        if (_unsavedChangesChecked)
            return;

        e.Cancel = true;
        if (await _menuStripViewModel.CheckIfCurrentCharacterIsUnsavedAsync() &&
            _userChoiceHandler.AskYesNoQuestion("The character has unsaved changes. Save them before closing?", "Unsaved changes"))
            await _menuStripViewModel.UpdateCurrentCharacterAsync();

        _unsavedChangesChecked = true;
        Close();
    }
}
