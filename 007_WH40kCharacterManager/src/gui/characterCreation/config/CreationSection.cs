/*
 * Creation sections of a character; NONE comes first, so it is the enum's default value.
 */
namespace WH40kCharacterManager.gui.characterCreation.config;

public enum CreationSection
{
    NONE,
    SKILLS,
    TALENTS,
    APTITUDES,
    CHARACTERISTIC_MODIFIERS,
    TRAITS,
    WOUNDS_AND_FATE,
    SPECIAL
}
