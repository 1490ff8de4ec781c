/*
 * Joins reading characters' basic data and deleting characters in one repository type.
 */
namespace WH40kCharacterManager.io;

public interface ICharacterChoiceAndDeletionRepository : ICharacterBasicDataSource, ICharacterDeletionRepository
{
}
