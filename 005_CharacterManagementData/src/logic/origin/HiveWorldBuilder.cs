/*
 * Supplies the Hive World origin data: one group of three +3 characteristic choices, three fixed
 * skills, a pick among three talents, a -1 wounds modifier and two bonus rules separated by a
 * newline. Like its sibling origins, it returns null for the categories it does not fill.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.origin
{
	public sealed class HiveWorldBuilder : OriginBuilderBase
	{
		protected override string GetStepName()
		{
			return "Hive World";
		}

		#region Characteristics
		/// <summary>
		/// Without forced modifiers, the base limit becomes 3 - 1 = 2 picks out of Agility,
		/// Fellowship and Perception.
		/// </summary>
		protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
		{
			yield return new CharacteristicModifierData[] {
				GetCharacteristicModifier(CharacteristicType.AGILITY, true),
				GetCharacteristicModifier(CharacteristicType.FELLOWSHIP, true),
				GetCharacteristicModifier(CharacteristicType.PERCEPTION, true)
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
			yield return GetSkillByType(SkillType.OUTSIDER);
			yield return GetSkillByType(SkillType.LORE, "Imperium");
		}
		#endregion

		#region Talents
		protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
		{
			// The talent group holds three entries. Heightened Senses carries its Hearing
			// speciality and a false flag, while the other two are looked up by name only.
			yield return new IOneOrMoreTalents[] {
				GetTalentByName("Heightened Senses", "Hearing", false),
				GetTalentByName("Paranoia"),
				GetTalentByName("Unremarkable")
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
			// Assigned directly on the shared _stepToBuild object, the same instance that
			// BuildCustomStepParts fills with the bonus text.
			_stepToBuild.WoundsModifier = -1;
		}

		protected override string GetOriginBonus()
		{
			return "Accustomed to Crowds: Crowds do not count as Difficult Terrain for hive worlders, and when Running or Charging through a dense crowd, hive worlders take no penalty to Agility Tests to keep their feet.\n" +
				"Hivebound: Whilst outside of an enclosed or artificial environment (such as a hive city, starship or similar), hive worlders suffer a –10 penalty to all Survival Tests, due to their continued unfamiliarity with such places.";
		}

		#endregion
	}
}
