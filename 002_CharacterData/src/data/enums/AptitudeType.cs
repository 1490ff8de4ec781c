namespace CharacterData.data.enums;

public enum  AptitudeType
{
    UNKNOWN,
    GENERAL,
    WEAPON_SKILL,
    BALLISTIC_SKILL,
    STRENGTH,
    TOUGHNESS,
    AGILITY,
    INTELLIGENCE,
    PERCEPTION,
    WILLPOWER,
    FELLOWSHIP,
    OFFENCE,
    FINESSE,
    DEFENCE,
    PSYKER,
    TECH,
    KNOWLEDGE,
    LEADERSHIP,
    FIELDCRAFT,
    SOCIAL
}
