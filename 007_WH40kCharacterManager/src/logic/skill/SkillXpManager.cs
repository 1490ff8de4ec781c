/*
 * Classifies a skill for display by how many of its two aptitudes the character has, and reports
 * whether the character owns at least one rank of it. Each check reads the aptitude presence again
 * through the base class's GetAptitudesPresenceInfo, using the stored requirements data source.
 * The Is* colour checks and GetDrawingColor share one mapping: none present is red, exactly one is
 * yellow, and both is green.
 */
using CharacterManagementData.logic;
using CharacterManagementData.logic.common;
using CharacterManagementData.logic.skill;
using GuiBaseClasses;
using System.Drawing;
using WH40kCharacterManager.data.dto.skill;

namespace WH40kCharacterManager.logic.skill;

public sealed class SkillXpManager : CharacterManagementData.logic.skill.SkillXpManager
{
    private readonly IRequirementsDataSource _requirementsDataSource;

    public SkillXpManager(IRequirementsDataSource requirementsDataSource)
    {
        _requirementsDataSource = requirementsDataSource;
    }

    public bool IsRed(ISkillWithAptitudes skill)
    {
        bool isRed = GetAptitudesPresenceInfo(skill, _requirementsDataSource).AreNonePresent;

        return isRed;
    }

    public bool IsYellow(ISkillWithAptitudes skill)
    {
        bool isYellow = GetAptitudesPresenceInfo(skill, _requirementsDataSource).IsExactlyOnePresent;

        return isYellow;
    }

    public bool IsGreen(ISkillWithAptitudes skill)
    {
        bool isGreen = GetAptitudesPresenceInfo(skill, _requirementsDataSource).AreBothPresent;

        return isGreen;
    }

    public bool IsBought(ISkillWithAptitudes skill)
    {
        CharacterData.data.dto.skill.IReadOnlyCharacterSkill? skillFromList = skill.GetCharacterSkill(_requirementsDataSource.SkillAdapter);
        // A skill missing from the character's list and a skill held at rank 0 both count as not
        // bought, and IsNotBought is the exact negation of this test.
        bool isBought = skillFromList is not null && skillFromList.Rank > 0;

        return isBought;
    }

    public bool IsNotBought(ISkillWithAptitudes skill)
    {
        CharacterData.data.dto.skill.IReadOnlyCharacterSkill? skillFromList = skill.GetCharacterSkill(_requirementsDataSource.SkillAdapter);
        bool isNotBought = skillFromList is null || skillFromList.Rank == 0;

        return isNotBought;
    }

    public Color GetDrawingColor(ISkillWithAptitudes skill)
    {
        TwoAptitudesPresenceInfo presenceInfo = GetAptitudesPresenceInfo(skill, _requirementsDataSource);

        // Order matters here: AreBothPresent is tested first, so only skills that fail it can
        // reach the Yellow branch through IsAnyPresent.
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
