using System.Collections.Frozen;
using CharacterData.data.enums;

namespace CharacterDataPdfCreation.pdf.ow;

public class OWPdfTextFieldHandlerWithCreationSteps : OWPdfTextFieldHandler
{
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
    }.ToFrozenSet();

    public OWPdfTextFieldHandlerWithCreationSteps(IPdfManagerBaseConfiguration configuration, IPdfSkillCheckboxManager pdfSkillManager)
        : base(configuration, pdfSkillManager)
    {
        TextFieldDictionary["Speciality"] = SaveChangeableData ? Character.EliteAdvances.Single(advance => advance.Active && SpecialityAdvances.Contains(advance.Type)).Name : string.Empty;
    }
}
