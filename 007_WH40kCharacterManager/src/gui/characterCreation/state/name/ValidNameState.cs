/*
 * Holds a name that passed the checks. Each later check returns a new state, either another valid
 * one or an empty one, so the caller must keep the state it gets back.
 */
using WH40kCharacterManager.logic.creation;

namespace WH40kCharacterManager.gui.characterCreation.state.name;

/// <summary>A new name is given: approving it names the character and goes on to the next stage.</summary>
public sealed class ValidNameState : INameProvidingState
{
    private readonly ICreationContext _creationContext;
    private readonly string _name;

    public ValidNameState(ICreationContext creationContext, string name)
    {
        _creationContext = creationContext;
        _name = name;
    }

    /// <summary>
    /// A new valid name replaces the old one through a new instance; this instance keeps its name.
    /// </summary>
    public INameProvidingState HandleValidName(string name) => new ValidNameState(_creationContext, name);

    public INameProvidingState HandleEmptyName() => new EmptyNameState(_creationContext);

    public INameProvidingState HandleAlreadyExistingName() => new EmptyNameState(_creationContext);

    public void HandleUserApprovedName()
    {
        // The name is set before moving on, so it is already stored when the next stage begins.
        _creationContext.SetCharacterName(_name);
        _creationContext.HandleNextCreationStage();
    }
}
