/*
 * Configures the Devastator Marine speciality: four fixed aptitudes plus one pick from the other
 * thirteen, the Mighty Shot talent, no forced skills, and a cover-based bonus text. Everything not
 * overridden here comes from SpecialityBuilderBase.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.deathwatchSpeciality
{
	internal class DevastatorMarineBuilder : SpecialityBuilderBase
	{
		protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
		{
			// One choice group of thirteen aptitudes; none of them repeats the four forced ones
			// below.
			yield return new AptitudeBaseData[]
			{
				new(AptitudeType.WEAPON_SKILL),
				new(AptitudeType.STRENGTH),
				new(AptitudeType.TOUGHNESS),
				new(AptitudeType.AGILITY),
				new(AptitudeType.INTELLIGENCE),
				new(AptitudeType.FELLOWSHIP),
				new(AptitudeType.OFFENSE),
				new(AptitudeType.FINESSE),
				new(AptitudeType.TECH_USE),
				new(AptitudeType.KNOWLEDGE),
				new(AptitudeType.LEADERSHIP),
				new(AptitudeType.FIELDCRAFT),
				new(AptitudeType.SOCIAL),
			};
		}

		protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
		{
			yield return new(AptitudeType.BALLISTIC_SKILL);
			yield return new(AptitudeType.PERCEPTION);
			yield return new(AptitudeType.WILLPOWER);
			yield return new(AptitudeType.DEFENSE);
		}

		protected override IEnumerable<SkillBaseData> BuildForcedSkills()
		{
			// Null stands for no forced skills here; the Scholastic Lore skill still comes from
			// the base class.
			return null;
		}

		protected override IEnumerable<TalentBaseData> BuildForcedTalents()
		{
			// The talent is looked up by name, so the string must match an existing talent's name.
			yield return GetTalentByName("Mighty Shot");
		}

		protected override string GetSpecialityBonus()
		{
			// The base class copies this text into the step's Bonus.
			return "Immovable Object: While in cover, Devastator Marine gains the Sturdy Trait and +10 to BS tests to fire Heavy weapons.";
		}

		protected override string GetStepName()
		{
			// SpecialitiesFactory compares this name against forbidden step names, so it must stay
			// identical to whatever callers pass.
			return "Devastator Marine";
		}
	}
}
