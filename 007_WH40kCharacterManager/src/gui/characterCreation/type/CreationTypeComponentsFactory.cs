/*
 * Builds one radio button for each builder in a fixed list of four, where each builder is paired
 * with a default flag. All the buttons share a single store, and that store starts out holding the
 * flagged builder, which is the same one whose button is shown checked.
 */
using CharacterManagementData.logic.creation.builder;

using System;
using System.Collections.Generic;
using System.Linq;

using WH40kCharacterManager.logic.creation.builder.store;

namespace WH40kCharacterManager.gui.characterCreation.type
{

public sealed class CreationTypeComponentsFactory
{
    private readonly IReadOnlyList<(ICreationTypeBuilder, bool)> _creationTypeBuilders;
    public CreationTypeComponentsFactory()
    {
        _creationTypeBuilders = new ValueTuple<ICreationTypeBuilder, bool>[]
        {
            (new DH2DefaultCreationBuilder(), true /* default */),
            (new OWDefaultCreationBuilder(), false),
            (new RT2DefaultCreationBuilder(), false),
            (new RT2ObrivelCreationBuilder(), false)
        };
    }
    public CreationTypeComponentsSet GetComponentsSet()
    {
        // Single throws unless exactly one entry has its flag set, so marking a second entry true,
        // or none at all, fails here.
        var creationTypeStore = new CreationTypeStore
        (
            _creationTypeBuilders
                .Where(b => b.Item2) // Default builder
                .Select(b => b.Item1)
                .Single()
        );

        // The tuple's flag sets both which builder is default and which button is checked, so the
        // two always match.
        var components = _creationTypeBuilders
            .Select(b => new CreationTypeComponent(b.Item1, creationTypeStore, b.Item2))
            .ToArray();

        return new CreationTypeComponentsSet(components, creationTypeStore);
    }
}

}
