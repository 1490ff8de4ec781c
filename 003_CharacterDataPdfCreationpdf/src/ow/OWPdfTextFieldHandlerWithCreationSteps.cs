/*
 * Extends the OW text field handler with a Speciality box that names the character's current
 * speciality. A frozen set lists every elite advance type that counts as a speciality, including
 * those offered by changing speciality. The constructor runs after the base has filled all other
 * fields. It then picks, from the character's elite advances, the last one that is active and
 * whose type is in that set. When changeable data is not saved, the box is written blank.
 */
using System.Collections.Frozen;
using CharacterData.data.enums;

namespace CharacterDataPdfCreation.pdf.ow;

/// <summary>
/// Only the Speciality key is added here; every other field keeps the value set by
/// OWPdfTextFieldHandler, and a key written here would replace a base value of the same name.
/// </summary>
public class OWPdfTextFieldHandlerWithCreationSteps : OWPdfTextFieldHandler
{
    /// <summary>
    /// Built once when the type is first used and frozen for fast lookups; only membership matters,
    /// so the order of the entries has no effect and a repeated entry would collapse into one.
    /// </summary>
    private static readonly FrozenSet<EliteAdvanceType> SpecialityAdvances = new List<EliteAdvanceType>()
    {
        EliteAdvanceType.BallisticSpecialist,
        EliteAdvanceType.MeleeSpecialist,
        EliteAdvanceType.NecromundaSpecialist,
        EliteAdvanceType.PilotingSpecialist,
        EliteAdvanceType.PsyniscienceSpecialist,
        EliteAdvanceType.StealthSpecialist,
        EliteAdvanceType.WarpSanctionSpecialist,
        EliteAdvanceType.FixedSpecialistSkill0,
        EliteAdvanceType.FixedSpecialistSkill1,
        EliteAdvanceType.FixedSpecialistSkill2,
        EliteAdvanceType.FixedSpecialistSkill3,
        EliteAdvanceType.FixedSpecialistSkill4,
        EliteAdvanceType.FixedSpecialistSkill5,
        EliteAdvanceType.FixedSpecialistSkill6,
        EliteAdvanceType.FixedSpecialistSkill7,
        EliteAdvanceType.FixedSpecialist0,
        EliteAdvanceType.FixedSpecialist1,
        EliteAdvanceType.FixedSpecialist2,
        EliteAdvanceType.FixedSpecialist3,
        EliteAdvanceType.FixedSpecialist4,
        EliteAdvanceType.FixedSpecialist5,
        EliteAdvanceType.FixedSpecialist6,
        EliteAdvanceType.FixedSpecialist7,
        EliteAdvanceType.InterrogatorSpecialist0,
        EliteAdvanceType.InterrogatorSpecialist1,
        EliteAdvanceType.InterrogatorSpecialist2,
        EliteAdvanceType.InterrogatorSpecialist3,
        EliteAdvanceType.InterrogatorSpecialist4,
        EliteAdvanceType.ScholasSpecialist0,
        EliteAdvanceType.ScholasSpecialist1,
        EliteAdvanceType.ScholasSpecialist2,
        EliteAdvanceType.ScholasSpecialist3,
        EliteAdvanceType.XenologySpecialist0,
        EliteAdvanceType.XenologySpecialist1,
        EliteAdvanceType.HeavyGunner, EliteAdvanceType.Medic, EliteAdvanceType.Operator, EliteAdvanceType.Sergeant, EliteAdvanceType.WeaponSpecialist,
        EliteAdvanceType.Commissar, EliteAdvanceType.PriestSpeciality, EliteAdvanceType.OgrynSpeciality, EliteAdvanceType.RatlingSpeciality,
        EliteAdvanceType.SanctionedPsyker, EliteAdvanceType.StormTrooper, EliteAdvanceType.TechPriestSpeciality,
        // the specialities Change Speciality offers (the Ratling, Ogryn, Priest, Tech-Priest and Guardsman ones)
        EliteAdvanceType.Fixer, EliteAdvanceType.Longshooter, EliteAdvanceType.Trailblazer,
        EliteAdvanceType.BeloathedOgryn, EliteAdvanceType.VoxChanterOgryn, EliteAdvanceType.FacelessOgryn, EliteAdvanceType.WolfRiderOgryn,
        EliteAdvanceType.IronPatienceOgryn, EliteAdvanceType.MaulOgryn, EliteAdvanceType.HunterOgryn, EliteAdvanceType.MachinistOgryn,
        EliteAdvanceType.IncinerantPriest, EliteAdvanceType.Prelate, EliteAdvanceType.Praecentor, EliteAdvanceType.RectorErudite,
        EliteAdvanceType.ArchitectusMagna, EliteAdvanceType.CrimsonExemplar, EliteAdvanceType.EnginseerPrime,
        EliteAdvanceType.Brawler, EliteAdvanceType.Breacher, EliteAdvanceType.Commander, EliteAdvanceType.FieldChirurgeon,
        EliteAdvanceType.MasterOfOrdnance, EliteAdvanceType.Militant, EliteAdvanceType.Missionary, EliteAdvanceType.Opportunist,
        EliteAdvanceType.Platoonman, EliteAdvanceType.Priest, EliteAdvanceType.Sapper, EliteAdvanceType.Scout, EliteAdvanceType.Specialist,
        EliteAdvanceType.TechPriest, EliteAdvanceType.TempestTrooper,
    }.ToFrozenSet();

    /// <summary>
    /// Last with a predicate scans all elite advances in their stored order and returns the final
    /// match, so the list order decides which speciality is shown. When changeable data is saved
    /// and no active advance has a type in the set, Last throws InvalidOperationException and
    /// construction fails.
    /// </summary>
    public OWPdfTextFieldHandlerWithCreationSteps(IPdfManagerBaseConfiguration configuration, IPdfSkillCheckboxManager pdfSkillManager)
        : base(configuration, pdfSkillManager)
    {
        // a speciality changed to is added after the one it replaces, which may stay active (a Guardsman's): the last one is the current
        TextFieldDictionary["Speciality"] = SaveChangeableData ? Character.EliteAdvances.Last(advance => advance.Active && SpecialityAdvances.Contains(advance.Type)).Name : string.Empty;
    }
}
