/*
 * Callback signature that carries the id of the requested new character.
 */
namespace WH40kCharacterManager.infrastructure.events;

public delegate void HandleNewCharacterRequest(long characterId);
