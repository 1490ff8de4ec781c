/*
 * Configures the Tactical Marine speciality: forced Fellowship, Perception, Finesse and Leadership
 * aptitudes, one pick from the remaining thirteen, a forced Deceive skill, no forced talents, and
 * a bolt-weapon bonus text. Remaining parts come from SpecialityBuilderBase.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.deathwatchSpeciality
{
	internal class TacticalMarineBuilder : SpecialityBuilderBase
	{
		protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
		{
			// One choice group of thirteen aptitudes; the four forced aptitudes are left out so a
			// pick cannot duplicate them.
			yield return new AptitudeBaseData[]
			{
				new(AptitudeType.WEAPON_SKILL),
				new(AptitudeType.BALLISTIC_SKILL),
				new(AptitudeType.STRENGTH),
				new(AptitudeType.TOUGHNESS),
				new(AptitudeType.AGILITY),
				new(AptitudeType.INTELLIGENCE),
				new(AptitudeType.WILLPOWER),
				new(AptitudeType.OFFENSE),
				new(AptitudeType.DEFENSE),
				new(AptitudeType.TECH_USE),
				new(AptitudeType.KNOWLEDGE),
				new(AptitudeType.FIELDCRAFT),
				new(AptitudeType.SOCIAL),
			};
		}

		protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
		{
			yield return new(AptitudeType.FELLOWSHIP);
			yield return new(AptitudeType.PERCEPTION);
			yield return new(AptitudeType.FINESSE);
			yield return new(AptitudeType.LEADERSHIP);
		}

		/// <summary>
		/// Declared nullable, yet as an iterator it always yields exactly the Deceive skill.
		/// </summary>
		protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
		{
			yield return GetSkillByType(SkillType.DECEIVE);
		}

		protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
		{
			// Null means no talents are forced by this speciality.
			return null;
		}

		protected override string GetSpecialityBonus()
		{
			// The base class copies this text into the step's Bonus.
			return "Bolter Mastery: The Tactical Marine gains a +10 bonus to all Ballistic Skill Tests and +2 to Damage when firing a Bolt weapon.";
		}

		protected override string GetStepName()
		{
			// SpecialitiesFactory filters forbidden steps by this exact name.
			return "Tactical Marine";
		}
	}
}
