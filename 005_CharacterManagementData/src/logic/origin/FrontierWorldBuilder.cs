/*
 * Describes the Frontier World origin for the shared origin pipeline. It offers three candidate +3
 * characteristic modifiers, four fixed skills and a choice of Combat Sense or Quick Draw, with no
 * wounds change and bonus text covering two rules. Choice skills, forced talents and speciality
 * talents return null, so this origin adds nothing of its own there.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.origin
{
	public sealed class FrontierWorldBuilder : OriginBuilderBase
	{
		protected override string GetStepName()
		{
			return "Frontier World";
		}

		#region Characteristics
		/// <summary>
		/// No forced modifiers are defined here, so the inherited limit works out to 3 - 1 = 2
		/// picks from Agility, Ballistic Skill and Perception.
		/// </summary>
		protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
		{
			yield return new CharacteristicModifierData[] {
				GetCharacteristicModifier(CharacteristicType.AGILITY, true),
				GetCharacteristicModifier(CharacteristicType.BALLISTIC_SKILL, true),
				GetCharacteristicModifier(CharacteristicType.PERCEPTION, true)
			};
		}
		#endregion

		#region Skills
		protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
		{
			return null;
		}

		/// <summary>
		/// Common lore, forbidden lore and survival are requested by type alone, without the
		/// speciality string passed for Low Gothic.
		/// </summary>
		protected override IEnumerable<SkillBaseData> BuildForcedSkills()
		{
			yield return GetSkillByType(SkillType.LANGUAGE, "Low Gothic");
			yield return GetSkillByType(SkillType.COMMON_LORE);
			yield return GetSkillByType(SkillType.FORBIDDEN_LORE);
			yield return GetSkillByType(SkillType.SURVIVAL);
		}
		#endregion

		#region Talents
		protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
		{
			yield return new IOneOrMoreTalents[] {
				GetTalentByName("Combat Sense"),
				GetTalentByName("Quick Draw")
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
		/// <summary>
		/// Writes straight onto the step under construction; BuildCustomStepParts calls this after
		/// setting the bonus text.
		/// </summary>
		protected override void BuildWoundsModifier()
		{
			_stepToBuild.WoundsModifier = 0;
		}

		protected override string GetOriginBonus()
		{
			return "Independent Operation: The Comrades of a frontier world character count as being within Cohesion so long as they are within 15 metres of their Player Character.\n" +
				"Distrustful of Authority: Frontier world characters suffer a –20 penalty to Interaction Skill Tests made to interact with unfamiliar figures of authority (such as new Commissars, officers from other regiments.Senior members of the Ecclesiarchy and Adeptus Mechanicus, and other such individuals) and impose the same penalty on Interaction Skill Tests made on them by those people.These penalties can be waived at the GM’s discretion, if the frontier world characters are dealing with individuals who have earned their trust.";
		}
		#endregion
	}
}
