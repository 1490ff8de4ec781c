/*
 * Editable trait entry in which the nullable HowMany gains a setter.
 */
namespace CharacterData.data.dto.trait;

public interface ICharacterTrait : IReadOnlyCharacterTrait
{
    public new int? HowMany { get; set; }
}
