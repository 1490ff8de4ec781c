/*
 * Builds the character tab from the current character and its change event manager. The fate
 * control factory is passed in from the shared cost and requirements context.
 */
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.viewModel;

namespace WH40kCharacterManager.gui.factory;

public sealed class NonModifiablePanelFactory : ITabContentFactory, INonModifiablePanelFactory
{
    private readonly CharacterContext _characterContext;
    private readonly IFateControlFactory _fateControlFactory;

    public NonModifiablePanelFactory(CharacterContext characterContext, IFateControlFactory fateControlFactory)
    {
        _characterContext = characterContext;
        _fateControlFactory = fateControlFactory;
    }

    /// <summary>
    /// The view model is bound to the character current when this panel is built.
    /// </summary>
    public NonModifiablePanel GetPanel() => new(_fateControlFactory,
        new NonModifiableViewModel(_characterContext.CurrentCharacter, _characterContext.CharacterChangeEventManager));

    public UserControl GetTabContent() => GetPanel();
}
