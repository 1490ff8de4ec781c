/*
 * Lists eleven character sections; NA comes first, so it is the enum's default value.
 */
namespace WH40kCharacterManager.logic.character.setup;

public enum CharacterSection
{
    NA, NON_MODIFIABLE, XP_INDEPENDENT, ELITE_ADVANCES, CHARACTERISTICS, SKILLS, TALENTS, POWERS, PLANS, NOTES, CHANGES
}
