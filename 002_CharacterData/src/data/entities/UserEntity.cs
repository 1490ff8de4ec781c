/*
 * Pairs a numeric user id with the Guid held in keycloakId and lists the characters that user
 * owns.
 */
using GenericServices;

namespace CharacterData.data.entities;
public class UserEntity
{
    private UserEntity() {}

    public long id { get; private set; }
    public Guid keycloakId { get; private set; }

    public IList<CharacterEntity> Characters { get; private set; }
}
