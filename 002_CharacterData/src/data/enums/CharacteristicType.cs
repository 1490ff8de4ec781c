namespace CharacterData.data.enums;

public enum  CharacteristicType
{
    UNKNOWN,
    WEAPON_SKILL,
    BALLISTIC_SKILL,
    STRENGTH,
    TOUGHNESS,
    AGILITY,
    INTELLIGENCE,
    PERCEPTION,
    WILLPOWER,
    FELLOWSHIP,
    INFLUENCE
}
