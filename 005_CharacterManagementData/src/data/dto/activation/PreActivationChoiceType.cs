/*
 * Which kind of choice a character needs before it is activated.
 */
namespace CharacterManagementData.data.dto.activation;

public enum PreActivationChoiceType
{
    NONE,
    POWERS,
    TALENTS
}
