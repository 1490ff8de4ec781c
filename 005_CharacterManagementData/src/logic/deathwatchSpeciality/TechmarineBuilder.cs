/*
 * Configures the Techmarine speciality: forced Intelligence, Finesse, Knowledge and Tech Use
 * aptitudes, one pick from the other thirteen, two forced skills, three forced talents and a
 * forced trait. Of the builders shown it is the only one that overrides BuildForcedTraits. The
 * bonus text describes the trait added there.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.deathwatchSpeciality
{
	internal class TechmarineBuilder : SpecialityBuilderBase
	{
		protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
		{
			// One choice group of thirteen aptitudes, none of which repeats the four forced ones.
			yield return new AptitudeBaseData[]
			{
				new(AptitudeType.WEAPON_SKILL),
				new(AptitudeType.BALLISTIC_SKILL),
				new(AptitudeType.STRENGTH),
				new(AptitudeType.TOUGHNESS),
				new(AptitudeType.AGILITY),
				new(AptitudeType.PERCEPTION),
				new(AptitudeType.WILLPOWER),
				new(AptitudeType.FELLOWSHIP),
				new(AptitudeType.OFFENSE),
				new(AptitudeType.DEFENSE),
				new(AptitudeType.LEADERSHIP),
				new(AptitudeType.FIELDCRAFT),
				new(AptitudeType.SOCIAL),
			};
		}

		protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
		{
			yield return new(AptitudeType.INTELLIGENCE);
			yield return new(AptitudeType.FINESSE);
			yield return new(AptitudeType.KNOWLEDGE);
			yield return new(AptitudeType.TECH_USE);
		}

		protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
		{
			// Two skills: one looked up by type alone, and Linguistics looked up with
			// "Techna-Lingua" as an extra argument.
			yield return GetSkillByType(SkillType.COMMON_LORE_TECH);
			yield return GetSkillByType(SkillType.LINGUISTICS, "Techna-Lingua");
		}

		protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
		{
			// The same talent is requested twice with different second arguments, so two distinct
			// entries are produced.
			yield return GetTalentByName("Mechadendrite Use", "Weapon");
			yield return GetTalentByName("Mechadendrite Use", "Utility");
			// Peer also passes true as a third argument to GetTalentByName.
			yield return GetTalentByName("Peer", "Adeptus Mechanicus", true);
		}

		protected override string GetSpecialityBonus()
		{
			// The trait named here is actually granted by BuildForcedTraits below.
			return "Techmarine gains Mechanicus Implants Trait.";
		}

		protected override IEnumerable<TraitBaseData>? BuildForcedTraits()
		{
			// Overrides the base class's null so the Techmarine step carries this trait.
			yield return new TraitBaseData(TraitType.MECHANICUS_IMPLANTS);
		}

		protected override string GetStepName()
		{
			// SpecialitiesFactory filters forbidden steps by this exact name.
			return "Techmarine";
		}
	}
}
