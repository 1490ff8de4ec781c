/*
 * Delegate signature carrying the EntityWithId sender and a long id.
 */
namespace CharacterData.data.entities;

public delegate void NewIdHandler(EntityWithId sender, long id);
