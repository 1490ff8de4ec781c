/*
 * Setter side for the chosen creation type builder, taking one builder.
 */
using CharacterManagementData.logic.creation.builder;

namespace WH40kCharacterManager.logic.creation.builder.store;

public interface ICreationTypeDestination
{
    void SetChosenCreationTypeBuilder(ICreationTypeBuilder builder);
}
