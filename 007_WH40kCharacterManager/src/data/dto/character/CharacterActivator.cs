/*
 * Builds an activator for an existing character by passing its id, backed-up experience, powers
 * and talents to the generic base activator, along with the creation type data.
 */
using CharacterData.data.dto.character;
using CharacterData.data.entities;
using CharacterManagementData.data.dto.activation;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.creation;
using GenericServices;
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.data.dto.character;

public sealed class CharacterActivator : CharacterActivator<ExtendedCharacterPower, ExtendedCharacterTalent>, ILinkToEntity<CharacterEntity>
{
    /// <summary>
    /// characterToActivate.BackupXp must be set; the null-forgiving operator only silences the
    /// compiler, so a missing value fails when Value is read.
    /// </summary>
    public CharacterActivator(IReadOnlyCharacterWithNames characterToActivate, CreationTypeBaseData creationTypeBaseData) :
        base(characterToActivate.Id, creationTypeBaseData, characterToActivate.BackupXp!.Value, characterToActivate.Powers, characterToActivate.Talents)
    {
    }
}
