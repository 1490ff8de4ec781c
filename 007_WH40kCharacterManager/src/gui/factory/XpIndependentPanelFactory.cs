/*
 * Builds the corruption and insanity tab. Each GetPanel call makes a new view model from the
 * character change event manager, the character context, the trait source and the notifier of
 * character dependent component updates. The view model is then wrapped in a new
 * XpIndependentPanel, so panels share these services but not view models.
 */
using CharacterData.data.dto.trait;
using CharacterData.io;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.viewModel;

namespace WH40kCharacterManager.gui.factory;

public sealed class XpIndependentPanelFactory : ITabContentFactory, IXpIndependentPanelFactory
{
    private readonly CharacterContext _characterContext;
    private readonly ICharacterTraitSource<ExtendedCharacterTrait> _traitSource;
    private readonly ICharacterDependentComponentsUpdateEventNotifier _characterDependentComponentsUpdateEventNotifier;

    public XpIndependentPanelFactory(CharacterContext characterContext, ICharacterTraitSource<ExtendedCharacterTrait> traitSource,
        ICharacterDependentComponentsUpdateEventNotifier characterDependentComponentsUpdateEventNotifier)
    {
        _characterContext = characterContext;
        _traitSource = traitSource;
        _characterDependentComponentsUpdateEventNotifier = characterDependentComponentsUpdateEventNotifier;
    }

    public XpIndependentPanel GetPanel() => new(new XpIndependentViewModel(_characterContext.CharacterChangeEventManager,
        _characterContext, _traitSource, _characterDependentComponentsUpdateEventNotifier));

    public UserControl GetTabContent() => GetPanel();
}
