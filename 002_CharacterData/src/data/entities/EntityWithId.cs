/*
 * Base classes give entities a long id whose setter raises IdFromDatabaseReceived with the new
 * value, and add a nullable externalId on top.
 */
namespace CharacterData.data.entities;
public abstract class EntityWithId
{
    private long _entityId;
    protected EntityWithId()
    {
    }
    public long id
    {
        get => _entityId;
        private set
        {
            _entityId = value;
            // Fires on every assignment; the null-conditional call skips it when nobody
            // subscribed, so handlers added later miss earlier values.
            IdFromDatabaseReceived?.Invoke(this, _entityId);
        }
    }

    public event NewIdHandler IdFromDatabaseReceived;

}
public abstract class EntityWithIdAndExternalId : EntityWithId
{
    protected EntityWithIdAndExternalId()
    {
    }

    public long? externalId { get; private set; }
}
