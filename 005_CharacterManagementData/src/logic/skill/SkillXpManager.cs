/*
 * Chooses a skill's XP cost table from how many of its two aptitudes the character owns. Each
 * aptitude is looked up by id on the requirements source's character, and the combined presence
 * picks one of three fixed arrays.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces.aptitude;
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.skill;
using CharacterManagementData.data.dto;
using CharacterManagementData.logic.common;

namespace CharacterManagementData.logic.skill;

public class SkillXpManager
{
	/// <summary>
	/// These three arrays are shared static instances that GetRankXpCosts returns directly, so
	/// callers must treat them as read-only.
	/// </summary>
	private static readonly int[] ZeroAptitudeCharacteristicXpValues = new int[4] { 300, 600, 900, 1200 };

	private static readonly int[] OneAptitudeCharacteristicXpValues = new int[4] { 200, 400, 600, 800 };

	private static readonly int[] TwoAptitudesCharacteristicXpValues = new int[4] { 100, 200, 300, 400 };

	public static int[] GetRankXpCosts(IAdvanceWithMandatoryAptitudes skill, IRequirementsDataSource requirementsDataSource)
	{
		// Order matters here: AreBothPresent is tested before IsAnyPresent, so the cheapest table
		// wins when both checks hold. ZeroAptitudeCharacteristicXpValues is the fallback when
		// neither holds.
		TwoAptitudesPresenceInfo aptitudesPresenceInfo = GetAptitudesPresenceInfo(skill, requirementsDataSource);
		if (aptitudesPresenceInfo.AreBothPresent)
		{
			return TwoAptitudesCharacteristicXpValues;
		}
		if (aptitudesPresenceInfo.IsAnyPresent)
		{
			return OneAptitudeCharacteristicXpValues;
		}
		return ZeroAptitudeCharacteristicXpValues;
	}

	protected static TwoAptitudesPresenceInfo GetAptitudesPresenceInfo(IAdvanceWithMandatoryAptitudes skill, IRequirementsDataSource requirementsDataSource)
	{
		return new TwoAptitudesPresenceInfo(IsAptitudePresent(skill.FirstAptitude.Id, requirementsDataSource), IsAptitudePresent(skill.SecondAptitude.Id, requirementsDataSource));
	}

	/// <summary>
	/// An aptitude counts as present when GetAptitudeById returns any non-null value. Only the id
	/// is compared.
	/// </summary>
	protected static bool IsAptitudePresent(long id, IRequirementsDataSource requirementsDataSource)
	{
		ICharacterAptitude? characterAptitude = requirementsDataSource.Character.GetAptitudeById(id);
		return characterAptitude != null;
	}
}
