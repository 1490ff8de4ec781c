/*
 * Passes each talent to add straight on to the one character given at construction, so callers can
 * add talents without holding that character.
 */
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.logic.talent;

public sealed class CharacterTalentAdditionAdapter : ICharacterTalentAdditionAdapter
{
    private readonly Character _character;

    public CharacterTalentAdditionAdapter(Character character)
    {
        _character = character;
    }

    public void AddTalent(ExtendedCharacterTalent talent)
    {
        _character.AddTalent(talent);
    }
}
