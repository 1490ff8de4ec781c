using CharacterManagementData.logic.creation.builder;

namespace WH40kCharacterManager.logic.creation.builder.store;

/// <summary>The creation type the player picked among the radio buttons of the creation dialog.</summary>
public sealed class CreationTypeStore : ICreationTypeDestination, ICreationTypeProvider
{
    public CreationTypeStore(ICreationTypeBuilder defaultBuilder) => ChosenCreationTypeBuilder = defaultBuilder;

    public ICreationTypeBuilder? ChosenCreationTypeBuilder { get; private set; }

    public void SetChosenCreationTypeBuilder(ICreationTypeBuilder builder) => ChosenCreationTypeBuilder = builder;
}
