/*
 * Base contract for DTOs identified by a 64-bit Id.
 */
namespace CharacterData.data.dto;

public interface IDtoWithId {
    long Id { get; }
}
