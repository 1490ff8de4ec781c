/*
 * Read side for the chosen creation type builder, which may be null.
 */
using CharacterManagementData.logic.creation.builder;

namespace WH40kCharacterManager.logic.creation.builder.store;

public interface ICreationTypeProvider
{
    ICreationTypeBuilder? ChosenCreationTypeBuilder { get; }
}
