/*
 * Base for DTOs that carry a database id and an optional external id.
 */
using CharacterData.data.entities;
using System.ComponentModel;

namespace CharacterData.data.dto;

public abstract class DtoWithId {
    [ReadOnly(true)]
    public long Id { get; set; }

    public long? ExternalId { get; set; }

    //------------------------------
    // Handles the saving by GenericService

    public void HandleNewId(EntityWithId sender, long id) {
        // Runs as an IdFromDatabaseReceived handler. A positive id is copied and the handler
        // unsubscribes itself, so it takes effect once. Zero or negative ids leave it subscribed.
        if (id > 0) {
            Id = id;
            sender.IdFromDatabaseReceived -= HandleNewId;
        }
    }
}
