/*
 * Joins reading characters' basic data and updating characters from an external source in one
 * type.
 */
namespace WH40kCharacterManager.io;

public interface ICharacterRepositoryForSynchronizationToExternalSource : ICharacterBasicDataSource,
    ICharacterRepositoryForUpdateFromExternalSource
{
}
