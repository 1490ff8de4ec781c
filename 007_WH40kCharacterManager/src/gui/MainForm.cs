/*
 * Builds the main window's menus in code and wires them to the view models and dialog services.
 * The handlers that create or load a character first offer to save unsaved changes. Tabs are
 * rebuilt whenever the tab view model raises TabsChanged, and whether any tab exists decides if
 * Save and the PDF sheet are enabled; CharacterReset turns both off again. Closing is held back
 * once so the save question can be asked, then the form closes itself. Exceptions from the new,
 * load and closing jobs go to the unexpected-exception handler, which offers an error report.
 */
using WH40kCharacterManager.error;
using WH40kCharacterManager.error.character;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.gui.modal;
using WH40kCharacterManager.gui.modal.choice;
using WH40kCharacterManager.gui.remote;
using WH40kCharacterManager.logic;
using WH40kCharacterManager.viewModel.main;

namespace WH40kCharacterManager.gui;

/// <summary>The main window: the menu that <see cref="MenuStripViewModel"/> serves and one tab per character section.</summary>
public sealed class MainForm : Form
{
    private readonly MainFormViewModel _viewModel;
    private readonly MenuStripViewModel _menuStripViewModel;
    private readonly MainTabPanelViewModel _tabPanelViewModel;
    private readonly IUserChoiceHandler _userChoiceHandler;
    private readonly ICharacterCreationDialogFactory _characterCreationDialogFactory;
    /// <summary>
    /// Two handlers of one interface, told apart only by their place in the constructor: the first
    /// loads a character, the second deletes one.
    /// </summary>
    private readonly ICharacterChoiceDialogHandler _characterToLoadDialogHandler;
    private readonly ICharacterChoiceDialogHandler _characterToDeleteDialogHandler;
    private readonly IUnexpectedExceptionHandler _unexpectedExceptionHandler;
    private readonly MenuStrip _menuStrip = new() { Name = "_menuStrip" };
    private readonly TabControl _tabControl = new() { Dock = DockStyle.Fill, Name = "_tabControl" };
    private readonly ToolStripMenuItem _saveMenuItem;
    private readonly ToolStripMenuItem _addXpMenuItem;
    private readonly ToolStripMenuItem _pdfMenuItem;
    /// <summary>
    /// Set once the save question before closing has been handled, so the following Close goes
    /// through.
    /// </summary>
    private bool _closingConfirmed;

    public MainForm(MainFormViewModel viewModel, MenuStripViewModel menuStripViewModel, MainTabPanelViewModel tabPanelViewModel,
                    ICharacterCreationDialogFactory characterCreationDialogFactory,
                    IUserChoiceHandler userChoiceHandler, ICharacterChoiceDialogHandler characterToLoadDialogHandler,
                    ICharacterChoiceDialogHandler characterToDeleteDialogHandler,
                    IRemoteCharacterManagementDialogFactory remoteCharacterManagementDialogFactory, IUtilityModalDisplayer utilityModalDisplayer,
                    IUserActivityForErrorStorage userActivityStorage, IUnexpectedExceptionHandler unexpectedExceptionHandler)
    {
        _viewModel = viewModel;
        _menuStripViewModel = menuStripViewModel;
        _tabPanelViewModel = tabPanelViewModel;
        _userChoiceHandler = userChoiceHandler;
        _characterCreationDialogFactory = characterCreationDialogFactory;
        _characterToLoadDialogHandler = characterToLoadDialogHandler;
        _characterToDeleteDialogHandler = characterToDeleteDialogHandler;
        _unexpectedExceptionHandler = unexpectedExceptionHandler;

        Text = "WH40k Character Manager";
        Font = GuiBaseClasses.ResourceManager.StandardFont;
        // The width is fixed at 1100; the height comes from the view model, here and again on each
        // ScreenHeightChanged.
        ClientSize = new Size(1100, _viewModel.ScreenHeight);

        // Save, Add XP and the PDF sheet start disabled: RecreateTabs turns Save and PDF on when
        // tabs exist, and XpButtonEnabledChanged controls Add XP.
        _saveMenuItem = new ToolStripMenuItem("Save character", null, HandleSaveClicked) { Enabled = false };
        _addXpMenuItem = new ToolStripMenuItem("Add XP", null, HandleAddXpClicked) { Enabled = false };
        _pdfMenuItem = new ToolStripMenuItem("Character sheet (PDF)", null, (_, _) => utilityModalDisplayer.DisplayPdfSheetGenerationDialog())
            { Enabled = false };
        var characterMenu = new ToolStripMenuItem("Character");
        characterMenu.DropDownItems.Add(new ToolStripMenuItem("New character", null, HandleNewCharacterClicked));
        characterMenu.DropDownItems.Add(new ToolStripMenuItem("Load character", null, HandleLoadClicked));
        characterMenu.DropDownItems.Add(_saveMenuItem);
        characterMenu.DropDownItems.Add(new ToolStripMenuItem("Delete character", null, HandleDeleteClicked));
        var remoteMenu = new ToolStripMenuItem("Remote");
        remoteMenu.DropDownItems.Add(new ToolStripMenuItem("Upload characters", null, (_, _) =>
        {
            // an upload reloads the open character: its tabs are made again from the new copy
            if (remoteCharacterManagementDialogFactory.GetUploadWindow().ShowDialog(this) == DialogResult.OK)
                _viewModel.SetupCharacterDependentComponentsIfNecessary();
        }));
        // The download dialog's result is ignored: unlike an upload, no tabs are rebuilt after it.
        remoteMenu.DropDownItems.Add(new ToolStripMenuItem("Download characters", null,
            (_, _) => remoteCharacterManagementDialogFactory.GetDownloadWindow().ShowDialog(this)));
        remoteMenu.DropDownItems.Add(new ToolStripMenuItem("Create user", null, (_, _) => utilityModalDisplayer.DisplayUserCreationDialog()));
        var toolsMenu = new ToolStripMenuItem("Tools");
        toolsMenu.DropDownItems.Add(_pdfMenuItem);
        toolsMenu.DropDownItems.Add(new ToolStripMenuItem("Talent overview", null,
            (_, _) => utilityModalDisplayer.DisplayTalentSetForOverviewChoiceDialog()));
        toolsMenu.DropDownItems.Add(new ToolStripMenuItem("Creation helpers", null, (_, _) => utilityModalDisplayer.DisplayCreationHelpersDialog()));
        toolsMenu.DropDownItems.Add(new ToolStripMenuItem("Settings", null, (_, _) => utilityModalDisplayer.DisplaySettingsDialog()));
        var helpMenu = new ToolStripMenuItem("Help");
        helpMenu.DropDownItems.Add(new ToolStripMenuItem("Check for update", null, HandleCheckForUpdateClicked));
        // Add XP sits on the strip itself, after the four menus, so it is a single click.
        _menuStrip.Items.AddRange(new ToolStripItem[] { characterMenu, remoteMenu, toolsMenu, helpMenu, _addXpMenuItem });

        MainMenuStrip = _menuStrip;
        // The Fill-docked tab control is added before the Top-docked menu strip; WinForms docks
        // the control added later first, so the tabs take the space below the menu.
        Controls.Add(_tabControl);
        Controls.Add(_menuStrip);

        // The view model can disable the whole form, and the Add XP item follows its own flag.
        _viewModel.MainFormEnabledChanged += enabled => Enabled = enabled;
        _viewModel.XpButtonEnabledChanged += enabled => _addXpMenuItem.Enabled = enabled;
        _viewModel.ScreenHeightChanged += height => ClientSize = new Size(ClientSize.Width, height);
        _tabPanelViewModel.TabsChanged += RecreateTabs;
        _menuStripViewModel.CharacterReset += () => _saveMenuItem.Enabled = _pdfMenuItem.Enabled = false;

        FormClosing += HandleFormClosing;
        // The selected tab's name is stored for error reports; it is null when there is no tab.
        _tabControl.SelectedIndexChanged +=
            (_, _) => userActivityStorage.SetWhichCharacterSectionUserIsWorkingOn(_tabControl.SelectedTab?.Text);
    }

    public MenuStrip MenuStrip => _menuStrip;

    public TabControl TabControl => _tabControl;

    /// <summary>
    /// Tears down every page and builds one per config, each with new content from its factory, so
    /// no control is kept from the previous character.
    /// </summary>
    private void RecreateTabs()
    {
        // On Mono, disposing the last page while a control on it has the focus hands the focus to the emptied
        // TabControl, which still reads its old selected page and fails: the focus goes to the TabControl first.
        _tabControl.Focus();
        // A copy of the list is walked, because disposing a page removes it from TabPages.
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

        // Save and PDF are enabled only when at least one tab was made, and the setup info is
        // shown only then.
        _saveMenuItem.Enabled = _pdfMenuItem.Enabled = _tabControl.TabCount > 0;
        if (_tabControl.TabCount > 0)
            _tabPanelViewModel.DisplayCharacterSetupInfo();
    }

    /// <summary>
    /// The save question comes first. The dialog is fetched before the menu view model is prepared,
    /// so if fetching throws, nothing has been prepared. Show is modeless, so this handler returns
    /// as soon as the dialog opens.
    /// </summary>
    private async void HandleNewCharacterClicked(object? sender, EventArgs e) => await HandleUnexpectedExceptionsAsync(async () =>
    {
        await SaveChangesIfUserWantsAsync();
        var dialog = await _characterCreationDialogFactory.GetCharacterCreationDialogAsync();
        _menuStripViewModel.PrepareForCharacterCreation();
        dialog.Show(this);
    });

    private async void HandleLoadClicked(object? sender, EventArgs e) => await HandleUnexpectedExceptionsAsync(async () =>
    {
        await SaveChangesIfUserWantsAsync();
        await _characterToLoadDialogHandler.HandleAsync();
    });

    private async void HandleDeleteClicked(object? sender, EventArgs e) => await _characterToDeleteDialogHandler.HandleAsync();

    private async void HandleSaveClicked(object? sender, EventArgs e) => await _menuStripViewModel.SaveCharacterAsync();

    /// <summary>
    /// The dialog is disposed on leaving; XP is added only when it closes with OK, not when it is
    /// closed from its title bar.
    /// </summary>
    private void HandleAddXpClicked(object? sender, EventArgs e)
    {
        using var dialog = new AddXpDialog();
        if (dialog.ShowDialog(this) == DialogResult.OK)
            _menuStripViewModel.AddXp(dialog.Xp);
    }

    private async void HandleCheckForUpdateClicked(object? sender, EventArgs e) => await _menuStripViewModel.CheckForUpdateAsync();

    /// <summary>
    /// The question is asked only when the character is unsaved, because &amp;&amp; short-circuits;
    /// a No carries on without saving, and the caller's action still runs.
    /// </summary>
    private async Task SaveChangesIfUserWantsAsync()
    {
        if (await _menuStripViewModel.CheckIfCurrentCharacterIsUnsavedAsync() &&
            _userChoiceHandler.AskYesNoQuestion("The character has unsaved changes. Save them?", "Unsaved changes"))
            await _menuStripViewModel.UpdateCurrentCharacterAsync();
    }

    /// <summary>An exception of <paramref name="action"/> goes to the error report question, as the menu's own jobs do.</summary>
    private async Task HandleUnexpectedExceptionsAsync(Func<Task> action)
    {
        // An exception leaving an async void handler would be rethrown on the UI thread; catching
        // it here routes it to the report question instead.
        try
        {
            await action();
        }
        catch (Exception e)
        {
            await _unexpectedExceptionHandler.HandleAsync(e);
        }
    }

    /// <summary>
    /// Runs twice per close: the first pass cancels, asks about saving and calls Close again; the
    /// second pass sees _closingConfirmed and lets the close proceed.
    /// </summary>
    private async void HandleFormClosing(object? sender, FormClosingEventArgs e)
    {
        if (_closingConfirmed)
            return;

        // Cancel must be set before the first await, because the form reads it as soon as this
        // handler yields. If saving throws, the exception is handled inside the wrapper, so the
        // form still closes.
        e.Cancel = true;
        await HandleUnexpectedExceptionsAsync(SaveChangesIfUserWantsAsync);
        _closingConfirmed = true;
        Close();
    }

    private sealed class AddXpDialog : Form
    {
        /// <summary>
        /// Minimum stays at the default 0 and no decimals are allowed, so the int cast in Xp is
        /// exact for any value from 0 to 100000.
        /// </summary>
        private readonly NumericUpDown _xpBox = new() { Maximum = 100000, Dock = DockStyle.Fill };

        public AddXpDialog()
        {
            Text = "Add XP";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(220, 56);
            // The button's DialogResult closes the dialog with OK, and AcceptButton makes Enter do
            // the same.
            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(_xpBox);
            Controls.Add(okButton);
            AcceptButton = okButton;
        }

        public int Xp => (int)_xpBox.Value;
    }
}
