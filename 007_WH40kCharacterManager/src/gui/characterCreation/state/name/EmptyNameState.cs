using WH40kCharacterManager.logic.creation;

namespace WH40kCharacterManager.gui.characterCreation.state.name;

/// <summary>No usable name yet (none given, or one another character already has): approving does nothing.</summary>
public sealed class EmptyNameState : INameProvidingState
{
    private readonly ICreationContext _creationContext;

    public EmptyNameState(ICreationContext creationContext) => _creationContext = creationContext;

    public INameProvidingState HandleValidName(string name) => new ValidNameState(_creationContext, name);

    public INameProvidingState HandleEmptyName() => this;

    public INameProvidingState HandleAlreadyExistingName() => this;

    public void HandleUserApprovedName()
    {
    }
}
