/*
 * Pairs a creation type's components with that type's provider in one read-only bundle; both are
 * set once in the constructor.
 */
using WH40kCharacterManager.logic.creation.builder.store;

namespace WH40kCharacterManager.gui.characterCreation.type;

public sealed class CreationTypeComponentsSet
{
    public CreationTypeComponentsSet(IReadOnlyList<CreationTypeComponent> components, ICreationTypeProvider creationTypeProvider)
    {
        Components = components;
        CreationTypeProvider = creationTypeProvider;
    }

    public IReadOnlyList<CreationTypeComponent> Components { get; }

    public ICreationTypeProvider CreationTypeProvider { get; }
}
