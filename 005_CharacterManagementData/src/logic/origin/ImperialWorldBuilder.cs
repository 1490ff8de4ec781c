/*
 * Supplies the Imperial World origin. It grants a fixed +3 Willpower plus one pick from eight
 * other +3 characteristic modifiers, three fixed skills and a forced Hatred (Mutants) talent, with
 * no talent choice. The wounds modifier is 0 and the bonus is a single rule.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.origin
{
	public sealed class ImperialWorldBuilder : OriginBuilderBase
	{
		protected override string GetStepName()
		{
			return "Imperial World";
		}

		#region Characteristics
		protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
		{
			// Because a forced modifier exists, the base limit returns 1, so only one of these
			// eight entries is taken even though the group is larger.
			yield return new CharacteristicModifierData[] {
				GetCharacteristicModifier(CharacteristicType.WEAPON_SKILL, true),
				GetCharacteristicModifier(CharacteristicType.BALLISTIC_SKILL, true),
				GetCharacteristicModifier(CharacteristicType.STRENGTH, true),
				GetCharacteristicModifier(CharacteristicType.ENDURANCE, true),
				GetCharacteristicModifier(CharacteristicType.AGILITY, true),
				GetCharacteristicModifier(CharacteristicType.INTELLIGENCE, true),
				GetCharacteristicModifier(CharacteristicType.PERCEPTION, true),
				GetCharacteristicModifier(CharacteristicType.FELLOWSHIP, true),
			};
		}

		/// <summary>
		/// Willpower is the one characteristic left out of the choice group above; it is granted
		/// here instead.
		/// </summary>
		protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
		{
			yield return GetCharacteristicModifier(CharacteristicType.WILLPOWER, true);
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
			yield return GetSkillByType(SkillType.LORE, "Imperial Creed");
		}
		#endregion

		#region Talents
		/// <summary>
		/// Sealed here, so no override can reintroduce talent choices; the Hatred talent arrives
		/// through BuildForcedTalents instead.
		/// </summary>
		protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
		{
			return null;
		}

		protected override IEnumerable<TalentBaseData> BuildForcedTalents()
		{
			yield return GetTalentByName("Hatred", "Mutants");
		}

		protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
		{
			return null;
		}
		#endregion

		#region Other
		protected override void BuildWoundsModifier()
		{
			_stepToBuild.WoundsModifier = 0;
		}

		protected override string GetOriginBonus()
		{
			return "Blessed Ignorance: Imperial citizens' wise blindness imposes a –5 penalty on all Forbidden Lore (Int) Tests.";
		}
		#endregion
	}
}
