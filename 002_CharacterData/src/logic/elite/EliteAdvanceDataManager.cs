/*
 * Maps elite advance types to the names of the talent sets and power sets they unlock. Most
 * advances use fixed lookup tables. PSYKER is resolved instead through the character's creation
 * type name, and an unknown name throws ArgumentException. The plural methods are lazy iterators
 * over the single-advance lookups, so that exception appears only when enumeration reaches a
 * PSYKER advance. Advances with no set are skipped, and duplicate results are not removed.
 */
using System.Collections.Frozen;
using CharacterData.data.dto;
using CharacterData.data.enums;

namespace CharacterData.logic.elite;

public static class EliteAdvanceDataManager
{
    /// <summary>
    /// Built once at type initialization and read-only afterwards. PSYKER is not a key in this
    /// table, so its talent set always comes through the creation-type branch.
    /// </summary>
    private static readonly FrozenDictionary<EliteAdvanceType, string> TalentSetsPerAdvanceType =
        new Dictionary<EliteAdvanceType, string>
            {
                { EliteAdvanceType.ASTROPATH, "Astropath" },
                { EliteAdvanceType.DAEMON_HUNTER, "DaemonHunter" },
                { EliteAdvanceType.DOCTOR_MUTANT, "Mutant" },
                { EliteAdvanceType.EXORCIST, "Exorcist" },
                { EliteAdvanceType.FLAME_MASTER, "FlameMaster" },
                { EliteAdvanceType.GANG_LEADER, "Leader" },
                { EliteAdvanceType.IG_MINISTORUM_PRIEST, "OWPriest" },
                { EliteAdvanceType.INQUISITOR, "Inquisitor" },
                { EliteAdvanceType.OGRYN, "OWOgryn" },
                { EliteAdvanceType.RATLING, "OWRatling" },
                { EliteAdvanceType.RISING_RT, "RisingRT" },
                { EliteAdvanceType.SERVI_MASTER, "ServiMaster" },
                { EliteAdvanceType.SISTER_OF_BATTLE, "Sister" },
                { EliteAdvanceType.SLAANESH_FANBOY, "Slaanesh" },
                { EliteAdvanceType.TEMPLAR_CALIX, "TemplarCalix" },
                { EliteAdvanceType.TERMINATOR, "Terminator" },
                { EliteAdvanceType.UNTOUCHABLE, "Untouchable" },
                { EliteAdvanceType.XENO_HYBRIS_AGENT, "XenoHybris" },
                { EliteAdvanceType.GEN_HERETEK, "GenHeretek" },
                { EliteAdvanceType.ORDO_XENOS_CRUSADER, "OrdoXenosCrusader" },
                { EliteAdvanceType.DIVINER_OPERATIVE, "DivinerOperative" },
                { EliteAdvanceType.RADICAL_ELECTRO_PRIEST, "RadicalElectroPriest" },
                { EliteAdvanceType.XENOTECH_INDAGATOR, "XenotechIndagator" },
                { EliteAdvanceType.NIKATA_CAPTAIN, "NikataCaptain" },
                { EliteAdvanceType.TECH_ARM_INQUISITION, "TechArmInquisition" },
                { EliteAdvanceType.UNRELENTING_SEEKER, "UnrelentingSeeker" },
                { EliteAdvanceType.VETERAN_OF_MANY_LIVES, "VeteranManyLives" },
                { EliteAdvanceType.ONE_MAN_ARMY, "OneManArmy" },
                { EliteAdvanceType.XENO_HYBRIS_LOREMASTER, "XenoHybrisLoremaster" },
                { EliteAdvanceType.XENO_HYBRIS_ASSASSIN, "XenoHybrisAssassin" },
                { EliteAdvanceType.RADICAL_SECUTOR, "RadicalSecutor" },
            }.ToFrozenDictionary();

    /// <summary>
    /// Keys are compared by exact, case-sensitive string match. For example, "owdefault" finds
    /// nothing, so a PSYKER lookup with it throws.
    /// </summary>
    private static readonly FrozenDictionary<string, string> PsykerTalentSetsPerCreationType =
        new Dictionary<string, string>
        {
            { "Borderhammer", "DH2Psychic" },
            { "DH2ObrivelDefault", "DH2Psychic" },
            { "DH2Default", "DH2Psychic" },
            { "OWDefault", "OWPsychic" },
            { "OWObrivel", "OWPsychic" },
            { "RT2Obrivel", "DH2Psychic" },
            { "RT2Default", "DH2Psychic" },
            { "DWObrivel", "OWPsychic" },
        }.ToFrozenDictionary();

    /// <summary>
    /// This table has many more advance types than the talent table. For example, BRAWLER has a
    /// power set ("OWBrawler") but no talent set.
    /// </summary>
    private static readonly FrozenDictionary<EliteAdvanceType, string> PowerSetsPerAdvanceType =
        new Dictionary<EliteAdvanceType, string>
            {
                { EliteAdvanceType.ARCHITECTUS_MAGNA, "OWArchitectusMagna" },
                { EliteAdvanceType.ASTROPATH, "Astropath" },
                { EliteAdvanceType.BONE_EAD, "OWBoneEad" },
                { EliteAdvanceType.BRAWLER, "OWBrawler" },
                { EliteAdvanceType.BREACHER, "OWBreacher" },
                { EliteAdvanceType.BULWARK, "OWBulwark" },
                { EliteAdvanceType.COMMANDER, "OWCommander" },
                { EliteAdvanceType.COMMISSAR, "OWCommissar" },
                { EliteAdvanceType.CRIMSON_EXEMPLAR, "OWCrimsonExemplar" },
                { EliteAdvanceType.DOCTOR_MUTANT, "Mutant" },
                { EliteAdvanceType.ENGINSEER, "OWEnginseer" },
                { EliteAdvanceType.ENGINSEER_PRIME, "OWEnginseerPrime" },
                { EliteAdvanceType.FIELD_CHIRURGEON, "OWFieldChirurgeon" },
                { EliteAdvanceType.FIXER, "OWFixer" },
                { EliteAdvanceType.FLAME_MASTER, "FlameMaster" },
                { EliteAdvanceType.DIVINER_OPERATIVE, "DivinerOperative" },
                { EliteAdvanceType.GANG_LEADER, "Leader" },
                { EliteAdvanceType.GUN_LUGGER, "OWGunLugger" },
                { EliteAdvanceType.IG_HEAVY_GUNNER, "OWHeavyGunner" },
                { EliteAdvanceType.IG_MEDIC, "OWMedic" },
                { EliteAdvanceType.IG_MINISTORUM_PRIEST, "OWPriest" },
                { EliteAdvanceType.IG_OPERATOR, "OWOperator" },
                { EliteAdvanceType.IG_PSYKER, "OWSanctionedPsyker" },
                { EliteAdvanceType.IG_SCOUT, "OWScout" },
                { EliteAdvanceType.IG_WEAPON_SPECIALIST, "OWWeaponSpecialist" },
                { EliteAdvanceType.INCINERANT_PRIEST, "OWIncinerantPriest" },
                { EliteAdvanceType.LONGSHOOTER, "OWLongshooter" },
                { EliteAdvanceType.MASTER_OF_ORDNANCE, "OWOrdnance" },
                { EliteAdvanceType.OGRYN, "OWOgryn" },
                { EliteAdvanceType.PRAECENTOR, "OWPraecentor" },
                { EliteAdvanceType.PRELATE, "OWPrelate" },
                { EliteAdvanceType.RATLING, "OWRatling" },
                { EliteAdvanceType.RECTOR_ERUDITE, "OWRector" },
                { EliteAdvanceType.SENTRY, "OWSentry" },
                { EliteAdvanceType.SERGEANT, "OWSergeant" },
                { EliteAdvanceType.SHARPSHOOTER, "OWSharpshooter" },
                { EliteAdvanceType.SLAANESH_FANBOY, "Slaanesh" },
                { EliteAdvanceType.STORM_TROOPER, "OWStormTrooper" },
                { EliteAdvanceType.TANK_ACE, "OWTankAce" },
                { EliteAdvanceType.TERMINATOR, "Terminator" },
                { EliteAdvanceType.TRAILBLAZER, "OWTrailblazer" },
            }.ToFrozenDictionary();

    /// <summary>
    /// Kept separate from the talent table, so the psyker power sets can differ per creation type
    /// even though both tables currently hold the same entries.
    /// </summary>
    private static readonly FrozenDictionary<string, string> PsykerPowerSetsPerCreationType =
        new Dictionary<string, string>()
        {
            { "Borderhammer", "DH2Psychic" },
            { "DH2ObrivelDefault", "DH2Psychic" },
            { "DH2Default", "DH2Psychic" },
            { "OWDefault", "OWPsychic" },
            { "OWObrivel", "OWPsychic" },
            { "RT2Obrivel", "DH2Psychic" },
            { "RT2Default", "DH2Psychic" },
            { "DWObrivel", "OWPsychic" },
        }.ToFrozenDictionary();

    /// <summary>
    /// Takes every advance given, active or not. Example with "OWDefault" and advances ASTROPATH,
    /// PSYKER, BRAWLER: the result is "Astropath", then "OWPsychic". BRAWLER yields null and is
    /// skipped.
    /// </summary>
    public static IEnumerable<string> GetTalentSetsForAdvances(
        IEnumerable<EliteAdvanceType> advances,
        string creationTypeName)
    {
        foreach (var advance in advances)
        {
            var newElement = GetTalentSetForAdvanceType(advance, creationTypeName);
            // Every table value is a non-empty string, so in practice this drops only the nulls
            // returned for advances without a set.
            if (!String.IsNullOrEmpty(newElement))
            {
                yield return newElement;
            }
        }
    }

    public static string? GetTalentSetForAdvanceType(EliteAdvanceType advance, string creationTypeName)
    {
        // The creation type is needed only for PSYKER. For every other advance, the creation type
        // name is not used, even if it is unsupported.
        if (EliteAdvanceType.PSYKER == advance)
        {
            if (!PsykerTalentSetsPerCreationType.TryGetValue(creationTypeName, out var psykerResult))
            {
                throw CreateInvalidCreationTypeException(creationTypeName);
            }

            return psykerResult;
        }

        // Returns null for any advance with no talent set rather than throwing.
        return TalentSetsPerAdvanceType.TryGetValue(advance, out var result) ? result : null;
    }

    public static IEnumerable<string> GetPowerSetsForAdvances(
        IEnumerable<IEliteAdvanceData> advances,
        string creationTypeName)
    {
        // Unlike the talent variant, this skips inactive advances. With the same three advances as
        // the talent example, all active, and "OWDefault", the result is "Astropath", "OWPsychic",
        // "OWBrawler".
        foreach (var advance in from a in advances where a.Active select a)
        {
            var newElement = GetPowerSetForAdvanceType(advance.Type, creationTypeName);
            if (!String.IsNullOrEmpty(newElement))
            {
                yield return newElement;
            }
        }
    }

    /// <summary>
    /// Same branching as the talent lookup, but reads from the power tables.
    /// </summary>
    public static string? GetPowerSetForAdvanceType(EliteAdvanceType type, string creationTypeName)
    {
        if (EliteAdvanceType.PSYKER == type)
        {
            if (!PsykerPowerSetsPerCreationType.TryGetValue(creationTypeName, out var psykerResult))
            {
                throw CreateInvalidCreationTypeException(creationTypeName);
            }

            return psykerResult;
        }

        return PowerSetsPerAdvanceType.TryGetValue(type, out var result) ? result : null;
    }

    /// <summary>
    /// The parameter name given to the exception matches the public methods' creationTypeName
    /// parameter, so it names the caller's argument.
    /// </summary>
    private static ArgumentException CreateInvalidCreationTypeException(string creationTypeName)
    {
        return new ArgumentException(
                                   "Provided creation type " + creationTypeName + " isn't supported",
                                   nameof(creationTypeName));
    }
}
