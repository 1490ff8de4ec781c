/*
 * Supplies the Highborn origin. It offers a +3 choice among Fellowship, Intelligence and Weapon
 * Skill, fixed skills with High Gothic in place of Low Gothic, and a choice between Air of
 * Authority and Peer (Nobility). It also sets a wounds modifier of -1 and a two-rule bonus text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.origin
{
	public sealed class HighbornBuilder : OriginBuilderBase
	{
		protected override string GetStepName()
		{
			return "Highborn";
		}

		#region Characteristics
		protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
		{
			yield return new CharacteristicModifierData[] {
				GetCharacteristicModifier(CharacteristicType.FELLOWSHIP, true),
				GetCharacteristicModifier(CharacteristicType.INTELLIGENCE, true),
				GetCharacteristicModifier(CharacteristicType.WEAPON_SKILL, true)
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
			// Low Gothic is absent from this list; the Fluency rule in the bonus text accounts for
			// that.
			yield return GetSkillByType(SkillType.LANGUAGE, "High Gothic");
			yield return GetSkillByType(SkillType.INQUIRY);
			yield return GetSkillByType(SkillType.LORE, "Administratum");
		}
		#endregion

		#region Talents
		protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
		{
			// Peer is requested with the Nobility speciality and a true flag, while Air of
			// Authority is looked up by name alone.
			yield return new IOneOrMoreTalents[] {
				GetTalentByName("Air of Authority"),
				GetTalentByName("Peer", "Nobility", true)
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
			// This is a -1 modifier, against 0 for the Fortress, Frontier, Imperial and Lathe
			// origins and +1 for Mining.
			_stepToBuild.WoundsModifier = -1;
		}

		protected override string GetOriginBonus()
		{
			return "Fluency: Highborn characters do not start with the Linguistics (Low Gothic) Skill at creation, however they are still capable of engaging in any verbal communication in Low Gothic that does not require a Skill Test.\n" +
				"Duty and Honour: Highborn characters suffer a –10 penalty on all Charm, Inquiry, and Deceive Tests made to interact with characters who are not highborn.However, they gain a + 10 bonus on all those same Skill Tests when dealing with the nobility and other high authority in formal situations.";
		}
		#endregion
	}
}
