/*
 * Answers the colour and filter checks of a talent list for one talent at a time, against the
 * character behind the requirements data source. No result is cached: each check recomputes the
 * aptitude presence or the requirement check on every call, so answers follow the character's
 * current state.
 */
using CharacterManagementData.logic;
using CharacterManagementData.logic.common;
using GuiBaseClasses;
using System.Drawing;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.logic.talent;

/// <summary>
/// The talent counterpart of <see cref="skill.SkillXpManager"/>: colours and filters talents by the character's matching aptitudes,
/// by whether the character has bought them and by whether their requirements are met.
/// </summary>
public sealed class TalentXpManager : CharacterManagementData.logic.talent.TalentXpManager
{
    private readonly IRequirementsDataSource _requirementsDataSource;

    public TalentXpManager(IRequirementsDataSource requirementsDataSource)
    {
        _requirementsDataSource = requirementsDataSource;
    }

    public bool IsRed(ITalentWithRequirementsAndAptitudes talent) => GetAptitudesPresenceInfo(talent, _requirementsDataSource).AreNonePresent;

    public bool IsYellow(ITalentWithRequirementsAndAptitudes talent) => GetAptitudesPresenceInfo(talent, _requirementsDataSource).IsExactlyOnePresent;

    public bool IsGreen(ITalentWithRequirementsAndAptitudes talent) => GetAptitudesPresenceInfo(talent, _requirementsDataSource).AreBothPresent;

    /// <summary>
    /// A talent the character has no entry for counts as not bought, since a null lookup makes the
    /// comparison with true fail.
    /// </summary>
    public bool IsBought(ITalentWithRequirementsAndAptitudes talent) => talent.GetCharacterTalent(_requirementsDataSource.TalentAdapter, talent.Speciality)?.IsBought == true;

    public bool IsNotBought(ITalentWithRequirementsAndAptitudes talent) => !IsBought(talent);

    public bool MeetsRequirements(ITalentWithRequirementsAndAptitudes talent) => talent.CheckRequirements(_requirementsDataSource);

    public bool DoesNotMeetRequirements(ITalentWithRequirementsAndAptitudes talent) => !talent.CheckRequirements(_requirementsDataSource);

    /// <summary>
    /// Example: one of the two aptitudes present gives yellow, none gives red. Both present is
    /// checked first so that it never falls into the any-present case.
    /// </summary>
    public Color GetDrawingColor(ITalentWithRequirementsAndAptitudes talent)
    {
        TwoAptitudesPresenceInfo presenceInfo = GetAptitudesPresenceInfo(talent, _requirementsDataSource);

        if (presenceInfo.AreBothPresent)
        {
            return ColorUtils.Green;
        }

        if (presenceInfo.IsAnyPresent)
        {
            return ColorUtils.Yellow;
        }

        return ColorUtils.Red;
    }
}
