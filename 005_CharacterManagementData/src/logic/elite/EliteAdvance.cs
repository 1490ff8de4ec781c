/*
 * Defines the common shape of an elite advance, plus the factory that turns an advance type or
 * display name into a concrete advance object. Each advance is built with a requirements source.
 * The constructor reads the character's creation type from it to pick an XP threshold, talent set
 * and power set, and then asks the subclass for its description. Callers test affordability and
 * prerequisites through CheckRequirements, which combines the XP cost with the subclass check.
 * GetAvailableEliteAdvancesPerCreationType tells them which advance types a creation type offers.
 * Names and types are mapped in both directions through the shared advance dictionary.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.enums;
using CharacterData.logic.elite;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace CharacterManagementData.logic.elite;

public abstract class EliteAdvance
{
    public abstract string GetRequirementsText(IRequirementsDataSource requirementsDataSource);

    public abstract bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource);

    public abstract EliteAdvanceChoiceResultsSet? ApplyChoiceChanges(IRequirementsDataSource requirementsDataSource);

    protected abstract string GetDescription(IRequirementsDataSource requirementsDataSource);

    /// <summary>
    /// Advances without psychic powers keep this empty default; Astropath overrides it with its own
    /// filter.
    /// </summary>
    public virtual IReadOnlyList<string> PowerFilters { get; } = Array.Empty<string>();

    /// <summary>
    /// The assignments run in this order on purpose: Type must be set before TalentSet and
    /// PowerSet, because both lookups read it.
    /// </summary>
    protected EliteAdvance(EliteAdvanceType type, int xpCost, IRequirementsDataSource requirementsDataSource)
    {
        Type = type;
        XpCost = xpCost;
        // The threshold is computed once, here, from the creation type. It is not refreshed if the
        // character's creation type changes later.
        XpThreshold = GetXpThreshold(requirementsDataSource);
        TalentSet = EliteAdvanceDataManager.GetTalentSetForAdvanceType(Type, requirementsDataSource.Character.CreationType);
        PowerSet = EliteAdvanceDataManager.GetPowerSetForAdvanceType(Type, requirementsDataSource.Character.CreationType);
        // GetDescription is a virtual call made before the subclass constructor body runs, so an
        // override must not depend on fields the subclass sets in its own constructor. It may call
        // GetRequirementsText, which can throw for creation types that the subclass does not
        // handle.
        Description = GetDescription(requirementsDataSource);
    }

    public virtual bool HasRating => false;

    /// <summary>
    /// The display name is read from the shared dictionary on each access. ParseAdvanceName uses
    /// the same dictionary to go back from a name to a type.
    /// </summary>
    public string Name => EliteAdvanceData.AdvanceDictionary[Type];

    /// <summary>
    /// Type is left out of JSON output; Name, a public read-only property, is written instead.
    /// </summary>
    [JsonIgnore]
    public EliteAdvanceType Type { get; }

    public int XpCost { get; }

    protected int XpThreshold { get; }

    public string Description { get; }
    public string TalentSet { get; }
    public string PowerSet { get; }
    protected virtual bool IsThresholdImportant => false;

    /// <summary>
    /// Only the two OW creation types get a nonzero threshold: OWDefault gives 2500, OWObrivel
    /// gives 3000, and every other creation type gives 0.
    /// </summary>
    private static int GetXpThreshold(IRequirementsDataSource requirementsDataSource)
    {
        return requirementsDataSource.Character.CreationType switch
        {
            "OWDefault" => 2500,
            "OWObrivel" => 3000,
            _ => 0
        };
    }

    /// <summary>
    /// The XP comparison comes first and &amp;&amp; short-circuits. With XpCost 300 and 250 XP to
    /// spend, the result is false without running the subclass check. An exact match, 300 against
    /// 300, passes the XP part.
    /// </summary>
    public bool CheckRequirements(IRequirementsDataSource requirementsDataSource)
    {
        return XpCost <= requirementsDataSource.Character.XpToSpend
            && CheckRequirementsWithoutXp(requirementsDataSource);
    }

    public override string ToString()
    {
        return Type.ToString();
    }

    public static EliteAdvance ParseAdvanceName(string advanceName, IRequirementsDataSource requirementsDataSource, IPsykerAdvanceFactory psykerFactory)
    {
        // The type-to-name dictionary is inverted on every call so a display name can be looked
        // up. Names must be unique, because ToDictionary throws ArgumentException on a repeated
        // key.
        var dictionary = EliteAdvanceData.AdvanceDictionary.ToDictionary(kp => kp.Value, kp => kp.Key);
        // The inverted dictionary uses the default string comparer, so the name must match
        // exactly, including case.
        if (!dictionary.TryGetValue(advanceName, out EliteAdvanceType advanceType))
        {
            throw new ArgumentException("Invalid advance name: " + advanceName, nameof(advanceName));
        }

        // Parsed advances always get forceActivityIfPossible set to true.
        return CreateNewAdvance(advanceType, requirementsDataSource, psykerFactory, true);
    }

    /// <summary>
    /// Maps each advance type to its concrete class. Psyker goes through the injected factory
    /// instead of a constructor. forceActivityIfPossible reaches only the Ogryn, Ratling and
    /// TechPriestEnginseer advances; every other case ignores it.
    /// </summary>
    public static EliteAdvance CreateNewAdvance(EliteAdvanceType type, IRequirementsDataSource requirementsDataSource, IPsykerAdvanceFactory psykerFactory, bool forceActivityIfPossible = true)
    {
        // An enum value without a case here falls into the default arm, which throws
        // InvalidEnumArgumentException. That arm builds its message by looking the type up in the
        // advance dictionary.
        EliteAdvance result = type switch
        {
            EliteAdvanceType.Psyker => psykerFactory.GetInstance(requirementsDataSource),
            EliteAdvanceType.Astropath => new AstropathAdvance(requirementsDataSource),
            EliteAdvanceType.Untouchable => new UntouchableAdvance(requirementsDataSource),
            EliteAdvanceType.Inquisitor => new dh2.InquisitorAdvance(requirementsDataSource),
            EliteAdvanceType.XenoHybrisAgent => new dh2.XenoHybrisAgentAdvance(requirementsDataSource),
            EliteAdvanceType.TemplarCalix => new dh2.TemplarCalixAdvance(requirementsDataSource),
            EliteAdvanceType.RisingRogueTrader => new dh2.RisingRogueTraderAdvance(requirementsDataSource),
            EliteAdvanceType.GenHeretek => new dh2.GenHeretekAdvance(requirementsDataSource),
            EliteAdvanceType.DaemonHunter => new dh2.DaemonHunterAdvance(requirementsDataSource),
            EliteAdvanceType.ServitorMaster => new dh2.ServiMasterAdvance(requirementsDataSource),
            EliteAdvanceType.Exorcist => new dh2.ExorcistAdvance(requirementsDataSource),
            EliteAdvanceType.TzeentchianFlameMaster => new dh2.TzeentchianFlameMasterAdvance(requirementsDataSource),
            EliteAdvanceType.OrdoXenosCrusader => new dh2.OrdoXenosCrusaderAdvance(requirementsDataSource),
            EliteAdvanceType.Diviner => new dh2.DivinerOperativeAdvance(requirementsDataSource),
            EliteAdvanceType.RadicalElectroPriest => new dh2.RadicalElectroPriestAdvance(requirementsDataSource),
            EliteAdvanceType.XenotechInquisitiorialIndagator => new dh2.XenotechIndagatorAdvance(requirementsDataSource),
            EliteAdvanceType.SlaaneshFanboy => new tl.SlaaneshFanboyAdvance(requirementsDataSource),
            EliteAdvanceType.GangLeader => new tl.GangLeaderAdvance(requirementsDataSource),
            EliteAdvanceType.DoctorMutant => new tl.DoctorMutantAdvance(requirementsDataSource),
            EliteAdvanceType.Terminator => new tl.TerminatorAdvance(requirementsDataSource),
            EliteAdvanceType.SistersOfBattle => new dh2.SisterOfBattleAdvance(requirementsDataSource),
            EliteAdvanceType.ChangeSpeciality => new ow.ChangeSpecialityAdvance(requirementsDataSource),
            EliteAdvanceType.SpecialityCareerDedication => new ow.SpecialityDedicationAdvance(requirementsDataSource),
            EliteAdvanceType.Guardsman => new ow.guardsman.GuardsmanAdvance(requirementsDataSource),
            EliteAdvanceType.HeavyGunner => new ow.guardsman.HeavyGunnerAdvance(requirementsDataSource),
            EliteAdvanceType.Medic => new ow.guardsman.MedicAdvance(requirementsDataSource),
            EliteAdvanceType.RegimentSoldier => new ow.guardsman.OperatorAdvance(requirementsDataSource),
            EliteAdvanceType.Sergeant => new ow.guardsman.SergeantAdvance(requirementsDataSource),
            EliteAdvanceType.WeaponSpecialist => new ow.guardsman.WeaponSpecialistAdvance(requirementsDataSource),
            EliteAdvanceType.Brawler => new ow.guardsman.BrawlerAdvance(requirementsDataSource),
            EliteAdvanceType.Breacher => new ow.guardsman.BreacherAdvance(requirementsDataSource),
            EliteAdvanceType.Commander => new ow.guardsman.CommanderAdvance(requirementsDataSource),
            EliteAdvanceType.FieldChirurgeon => new ow.guardsman.FieldChirurgeonAdvance(requirementsDataSource),
            EliteAdvanceType.MasterOfOrdnance => new ow.guardsman.MasterOfOrdnanceAdvance(requirementsDataSource),
            EliteAdvanceType.Scout => new ow.guardsman.ScoutAdvance(requirementsDataSource),
            EliteAdvanceType.Sentry => new ow.guardsman.SentryAdvance(requirementsDataSource),
            EliteAdvanceType.Sharpshooter => new ow.guardsman.SharpshooterAdvance(requirementsDataSource),
            EliteAdvanceType.TankAce => new ow.guardsman.TankAceAdvance(requirementsDataSource),
            EliteAdvanceType.Commissar => new ow.CommissarAdvance(requirementsDataSource),
            EliteAdvanceType.MinistorumPriest => new ow.priest.MinistorumPriestAdvance(requirementsDataSource),
            EliteAdvanceType.IncinerantPriest => new ow.priest.IncinerantPriestAdvance(requirementsDataSource),
            EliteAdvanceType.Praecentor => new ow.priest.PraecentorAdvance(requirementsDataSource),
            EliteAdvanceType.Prelate => new ow.priest.PrelateAdvance(requirementsDataSource),
            EliteAdvanceType.RectorErudite => new ow.priest.RectorEruditeAdvance(requirementsDataSource),
            EliteAdvanceType.Ogryn => new ow.ogryn.OgrynAdvance(requirementsDataSource, forceActivityIfPossible),
            EliteAdvanceType.BoneHead => new ow.ogryn.BoneEadAdvance(requirementsDataSource),
            EliteAdvanceType.Bulwark => new ow.ogryn.BulwarkAdvance(requirementsDataSource),
            EliteAdvanceType.GunLugger => new ow.ogryn.GunLuggerAdvance(requirementsDataSource),
            EliteAdvanceType.Ratling => new ow.ratling.RatlingAdvance(requirementsDataSource, forceActivityIfPossible),
            EliteAdvanceType.Fixer => new ow.ratling.FixerAdvance(requirementsDataSource),
            EliteAdvanceType.Longshooter => new ow.ratling.LongshooterAdvance(requirementsDataSource),
            EliteAdvanceType.Trailblazer => new ow.ratling.TrailblazerAdvance(requirementsDataSource),
            EliteAdvanceType.SanctionedPsyker => new ow.SanctionedPsykerAdvance(requirementsDataSource),
            EliteAdvanceType.StormTrooper => new ow.StormTrooperAdvance(requirementsDataSource),
            EliteAdvanceType.TechPriestEnginseer => new ow.techpriest.TechPriestEnginseerAdvance(requirementsDataSource, forceActivityIfPossible),
            EliteAdvanceType.ArchitectusMagna => new ow.techpriest.ArchitectusMagnaAdvance(requirementsDataSource),
            EliteAdvanceType.CrimsonExemplar => new ow.techpriest.CrimsonExemplar(requirementsDataSource),
            EliteAdvanceType.EnginseerPrime => new ow.techpriest.EnginseerPrimeAdvance(requirementsDataSource),
            EliteAdvanceType.UnrelentingSeeker => new rt2.UnrelentingSeekerAdvance(requirementsDataSource),
            EliteAdvanceType.CaptainOfNikataPrime => new rt2.CaptainOfNikataPrimeAdvance(requirementsDataSource),
            EliteAdvanceType.TechArmOfTheInquisition => new rt2.TechArmOfTheInquisitionAdvance(requirementsDataSource),
            EliteAdvanceType.VeteranOfManyLives => new ow.guardsman.VeteranOfManyLivesAdvance(requirementsDataSource),
            EliteAdvanceType.OneManArmy => new rt2.OneManArmyAdvance(requirementsDataSource),
            EliteAdvanceType.XenoHybrisLoremaster => new dh2.XenoHybrisLoremasterAdvance(requirementsDataSource),
            EliteAdvanceType.XenoHybrisAssassin => new dh2.XenoHybrisAssassinAdvance(requirementsDataSource),
            EliteAdvanceType.RadicalSecutor => new dh2.RadicalSecutorAdvance(requirementsDataSource),
            _ => throw new InvalidEnumArgumentException("Invalid elite advance: " + EliteAdvanceData.AdvanceDictionary[type])
        };
        return result;
    }

    /// <summary>
    /// These game-line lists are reused by GetAvailableEliteAdvancesPerCreationType. Every entry
    /// must also have a case in CreateNewAdvance, or creating that advance throws.
    /// </summary>
    private static readonly EliteAdvanceType[] Dh2Advances =
    [
        EliteAdvanceType.Inquisitor, EliteAdvanceType.XenoHybrisAgent, EliteAdvanceType.TemplarCalix, EliteAdvanceType.RisingRogueTrader,
        EliteAdvanceType.GenHeretek, EliteAdvanceType.DaemonHunter, EliteAdvanceType.ServitorMaster, EliteAdvanceType.Exorcist,
        EliteAdvanceType.TzeentchianFlameMaster, EliteAdvanceType.OrdoXenosCrusader, EliteAdvanceType.Diviner,
        EliteAdvanceType.RadicalElectroPriest, EliteAdvanceType.XenotechInquisitiorialIndagator, EliteAdvanceType.SistersOfBattle,
        EliteAdvanceType.XenoHybrisLoremaster, EliteAdvanceType.XenoHybrisAssassin, EliteAdvanceType.RadicalSecutor
    ];

    /// <summary>
    /// The list holds the OW advances without Psyker, which
    /// GetAvailableEliteAdvancesPerCreationType puts in front for both OW creation types.
    /// </summary>
    private static readonly EliteAdvanceType[] OwAdvances =
    [
        EliteAdvanceType.ChangeSpeciality, EliteAdvanceType.SpecialityCareerDedication, EliteAdvanceType.Guardsman,
        EliteAdvanceType.HeavyGunner, EliteAdvanceType.Medic, EliteAdvanceType.RegimentSoldier, EliteAdvanceType.Sergeant,
        EliteAdvanceType.WeaponSpecialist, EliteAdvanceType.Brawler, EliteAdvanceType.Breacher, EliteAdvanceType.Commander,
        EliteAdvanceType.FieldChirurgeon, EliteAdvanceType.MasterOfOrdnance, EliteAdvanceType.Scout, EliteAdvanceType.Sentry,
        EliteAdvanceType.Sharpshooter, EliteAdvanceType.TankAce, EliteAdvanceType.Commissar, EliteAdvanceType.MinistorumPriest,
        EliteAdvanceType.IncinerantPriest, EliteAdvanceType.Praecentor, EliteAdvanceType.Prelate, EliteAdvanceType.RectorErudite,
        EliteAdvanceType.Ogryn, EliteAdvanceType.BoneHead, EliteAdvanceType.Bulwark, EliteAdvanceType.GunLugger,
        EliteAdvanceType.Ratling, EliteAdvanceType.Fixer, EliteAdvanceType.Longshooter, EliteAdvanceType.Trailblazer,
        EliteAdvanceType.SanctionedPsyker, EliteAdvanceType.StormTrooper, EliteAdvanceType.TechPriestEnginseer,
        EliteAdvanceType.ArchitectusMagna, EliteAdvanceType.CrimsonExemplar, EliteAdvanceType.EnginseerPrime,
        EliteAdvanceType.VeteranOfManyLives
    ];

    /// <summary>
    /// The elite advances of a creation type: those of its game line (the dh2, rt2, ow and tl advances),
    /// with the psyker advances where the creation type has psychic powers.
    /// </summary>
    public static IEnumerable<EliteAdvanceType> GetAvailableEliteAdvancesPerCreationType(string creationTypeName) => creationTypeName switch
    {
        "DH2Default" or "DH2ObrivelDefault" => [EliteAdvanceType.Psyker, EliteAdvanceType.Astropath, EliteAdvanceType.Untouchable, .. Dh2Advances],
        "Borderhammer" => [EliteAdvanceType.Psyker, EliteAdvanceType.Astropath, EliteAdvanceType.Untouchable, .. Dh2Advances,
            EliteAdvanceType.SlaaneshFanboy, EliteAdvanceType.GangLeader, EliteAdvanceType.DoctorMutant, EliteAdvanceType.Terminator],
        "RT2Default" or "RT2Obrivel" => [EliteAdvanceType.Psyker, EliteAdvanceType.Astropath, EliteAdvanceType.Untouchable,
            EliteAdvanceType.UnrelentingSeeker, EliteAdvanceType.CaptainOfNikataPrime, EliteAdvanceType.TechArmOfTheInquisition, EliteAdvanceType.OneManArmy],
        "OWDefault" or "OWObrivel" => [EliteAdvanceType.Psyker, .. OwAdvances],
        "DWObrivel" => [],
        _ => throw new ArgumentException("Invalid creation type: " + creationTypeName, nameof(creationTypeName))
    };

    /// <summary>
    /// Builds skill data with the given speciality and the third constructor argument fixed to
    /// false, so subclasses pass only the type and an optional speciality.
    /// </summary>
    protected static SkillBaseData CreateSkillData(SkillType type, string? speciality = null)
    {
        return new SkillBaseData(type, speciality, false);
    }
}
