/*
 * Defines the Fortress World origin by filling in the data hooks of OriginBuilderBase. It offers
 * one group of three +3 characteristic choices, four fixed skills, a pick between two talents and
 * a Hatred talent whose speciality is left open. It adds no wounds change and a two-part bonus
 * text, and the categories this origin does not use return null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.origin
{
	public sealed class FortressWorldBuilder : OriginBuilderBase
	{
		protected override string GetStepName()
		{
			return "Fortress World";
		}

		#region Characteristics
		/// <summary>
		/// This origin has no forced modifiers, so the base limit is the group length minus one: 3
		/// - 1 = 2 of these three +3 bonuses.
		/// </summary>
		protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
		{
			yield return new CharacteristicModifierData[] {
				GetCharacteristicModifier(CharacteristicType.BALLISTIC_SKILL, true),
				GetCharacteristicModifier(CharacteristicType.WILLPOWER, true),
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
			yield return GetSkillByType(SkillType.LORE, "Imperium");
			yield return GetSkillByType(SkillType.LORE, "Imperial Guard");
			yield return GetSkillByType(SkillType.LORE, "War");
		}
		#endregion

		#region Talents
		protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
		{
			yield return new IOneOrMoreTalents[] {
				GetTalentByName("Nerves of Steel"),
				GetTalentByName("Sprint")
			};
		}

		protected override IEnumerable<TalentBaseData> BuildForcedTalents()
		{
			return null;
		}

		/// <summary>
		/// Hatred is fetched through the lacking-speciality lookup, whereas Imperial World grants
		/// Hatred with its Mutants speciality already named.
		/// </summary>
		protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
		{
			yield return GetTalentLackingSpecialityByName("Hatred");
		}
		#endregion

		#region Other
		protected override void BuildWoundsModifier()
		{
			_stepToBuild.WoundsModifier = 0;
		}

		/// <summary>
		/// Two rules are joined by a newline into the single string that BuildCustomStepParts
		/// stores as the step's Bonus.
		/// </summary>
		protected override string GetOriginBonus()
		{
			return "Hated Enemy: this hatred is often so strong as to overwhelm reason and sound judgement, and all fortress world characters may be required, at the GM’s discretion, to attempt an Ordinary (+10) Willpower Test in order to restrain themselves from attacking without mercy when that enemy is sighted.\n" +
				"Bred for War: A fortress worlder must attempt a Challenging(+0) Willpower Test in order to go against the rules and regulations of the Imperial Guard.";
		}
		#endregion
	}
}
