/*
 * Remote character store client in which each of the five asynchronous calls takes an explicit
 * authentication header. It offers the create, read, list, update and delete operations of the
 * external store repositories.
 */
using System.Net.Http.Headers;
using CharacterData.data.dto.character;
using CharacterManagementData.data.dto;

namespace WH40kCharacterManager.io.remote;

public interface IRemoteCharacterClientWithAuthenticationHeader
{
    // public const string AuthenticationAudienceName = "DesktopManager"; (net48 lacks interface static members; nothing reads it)
    
    Task<SimpleCharacter> CreateCharacterInExternalStoreAsync(SimpleCharacter characterToCreate,
        AuthenticationHeaderValue authenticationHeader);
    
    Task DeleteCharacterInExternalStoreAsync(long id, AuthenticationHeaderValue authenticationHeader);
    
    Task<SimpleCharacter> GetCharacterFromExternalStoreAsync(
        long characterId, AuthenticationHeaderValue authenticationHeader);
    
    /// <summary>
    /// Matches IReadOnlyExternalCharacterStoreRepository.GetCharactersListFromExternalStoreAsync
    /// except for the added header parameter.
    /// </summary>
    Task<IReadOnlyList<BasicCharacterData>> GetCharactersListFromExternalStoreAsync(
        AuthenticationHeaderValue authenticationHeader);
    
    /// <summary>
    /// Returns the SimpleCharacter that results from the update, as the repository counterpart
    /// does.
    /// </summary>
    Task<SimpleCharacter> UpdateCharacterInExternalStoreAsync(
        SimpleCharacter characterToUpdate, AuthenticationHeaderValue authenticationHeader);
}
