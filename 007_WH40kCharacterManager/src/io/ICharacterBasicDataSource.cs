/*
 * Reads the basic data of all characters asynchronously, returning them as a read-only indexed
 * list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CharacterData.data.dto.character;

namespace WH40kCharacterManager.io;

public interface ICharacterBasicDataSource
{
    Task<IReadOnlyList<BasicCharacterData>> GetAllCharactersAsync();
}
