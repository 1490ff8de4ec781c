/*
 * Supplies the Mining World origin data: three +3 characteristic choices, four fixed skills, a
 * pick among four talents, a +1 wounds modifier and two bonus rules. Choice skills, forced talents
 * and speciality talents return null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.origin
{
	public sealed class MiningColonyBuilder : OriginBuilderBase
	{
		protected override string GetStepName()
		{
			return "Mining World";
		}

		#region Characteristics
		protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
		{
			// With nothing forced, the inherited limit is 3 - 1 = 2 of Perception, Agility and
			// Endurance.
			yield return new CharacteristicModifierData[] {
				GetCharacteristicModifier(CharacteristicType.PERCEPTION, true),
				GetCharacteristicModifier(CharacteristicType.AGILITY, true),
				GetCharacteristicModifier(CharacteristicType.ENDURANCE, true)
			};
		}
		#endregion

		#region Skills
		protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
		{
			return null;
		}

		protected override IEnumerable<SkillBaseData> BuildForcedSkills()
		{
			yield return GetSkillByType(SkillType.LANGUAGE, "Low Gothic");
			yield return GetSkillByType(SkillType.COMMON_LORE);
			yield return GetSkillByType(SkillType.TECH_USE);
			yield return GetSkillByType(SkillType.LORE, "Tech");
		}
		#endregion

		#region Talents
		protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
		{
			// Three of the four entries share the Resistance name and differ only by speciality,
			// each with a false flag.
			yield return new IOneOrMoreTalents[] {
				GetTalentByName("Heightened Senses", "Hearing", false),
				GetTalentByName("Resistance", "Cold", false),
				GetTalentByName("Resistance", "Heat", false),
				GetTalentByName("Resistance", "Poisons", false)
			};
		}

		protected override IEnumerable<TalentBaseData> BuildForcedTalents()
		{
			return null;
		}

		protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
		{
			return null;
		}
		#endregion

		#region Other
		protected override void BuildWoundsModifier()
		{
			// This is the only positive wounds value apart from Ogryn World, which uses 15.
			_stepToBuild.WoundsModifier = 1;
		}

		protected override string GetOriginBonus()
		{
			// The two rules are joined with a newline into one Bonus string.
			return "Tunnel Rat: Mining colony characters gain a +10 to Awareness and Navigation (Surface) when underground.\n" +
				"Unaccustomed to Light: Unfortunately, their subterraneanlifestyle makes them incredibly sensitive to bright light, and they suffer a –10 penalty to all Perception and Awareness Tests made in full daylight or bright artificial light. This penalty can be mitigated with goggles or other types of eye protection at the Game Master’s discretion.";
		}
		#endregion
	}
}
