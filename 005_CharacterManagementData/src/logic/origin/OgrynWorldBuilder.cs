/*
 * Supplies the Ogryn World origin, which has the largest set of overrides among these origins. It
 * offers a +3 choice between Strength and Endurance on top of four fixed characteristic changes,
 * plus two fixed skills and a choice of two talents. It also grants seven forced traits, a wounds
 * modifier of 15 and a restriction on the psyker and tech training stage. No Linguistics skill is
 * granted, matching the Fluency bonus text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.origin
{
	public sealed class OgrynWorldBuilder : OriginBuilderBase
	{
		protected override string GetStepName()
		{
			return "Ogryn World";
		}

		#region Characteristics
		protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
		{
			// Four forced modifiers exist, so the base limit returns 1 and one of these two +3
			// entries is chosen.
			yield return new CharacteristicModifierData[] {
				GetCharacteristicModifier(CharacteristicType.STRENGTH, true),
				GetCharacteristicModifier(CharacteristicType.ENDURANCE, true)
			};
		}

		protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
		{
			// These are built with the constructor and explicit amounts instead of the ±3 helper,
			// giving +10, +10, -15 and -10.
			yield return new CharacteristicModifierData(CharacteristicType.STRENGTH, 10);
			yield return new CharacteristicModifierData(CharacteristicType.ENDURANCE, 10);
			yield return new CharacteristicModifierData(CharacteristicType.INTELLIGENCE, -15);
			yield return new CharacteristicModifierData(CharacteristicType.AGILITY, -10);
		}
		#endregion

		#region Skills
		protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
		{
			return null;
		}

		protected override IEnumerable<SkillBaseData> BuildForcedSkills()
		{
			yield return GetSkillByType(SkillType.SURVIVAL);
			yield return GetSkillByType(SkillType.PERFORMER);
		}
		#endregion

		#region Talents
		protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
		{
			yield return new IOneOrMoreTalents[] {
				GetTalentByName("Die Hard"),
				GetTalentByName("Iron Jaw")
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

		#region Traits
		protected override IEnumerable<TraitBaseData> BuildForcedTraits()
		{
			// Some traits take a second numeric argument (2, 2 and 5 here); the others use the
			// single-argument constructor.
			yield return new TraitBaseData(TraitType.BRUTAL_CHARGE);
			yield return new TraitBaseData(TraitType.RENDING, 2);
			yield return new TraitBaseData(TraitType.SPECIAL_AMMUNITION, 2);
			yield return new TraitBaseData(TraitType.LOW_PROFILE, 5);
			yield return new TraitBaseData(TraitType.OUTSIDER);
			yield return new TraitBaseData(TraitType.RAMPAGE);
			yield return new TraitBaseData(TraitType.HARDY);
		}


		#endregion

		#region Other
		protected override void BuildWoundsModifier()
		{
			// This is the largest wounds value among these origins, and no wounds roll is offered
			// because the base seals BuildProvidesWoundsRoll to false.
			_stepToBuild.WoundsModifier = 15;
		}

		protected override string GetOriginBonus()
		{
			return "Fluency: Ogryns do not start with the Linguistics (Low Gothic) Skill at creation, however they are still capable of engaging in any verbal communication in Low Gothic that does not require a Skill Test.";
		}
		#endregion

		/// <summary>
		/// This is the same stage as the Lathe Worlds restriction, with seven names: the Lathe list
		/// plus Tech-Priest Enginseer.
		/// </summary>
		public override StandardAvailableStepChoicesRequest BuildOtherStepChoicesRestriction()
		{
			return new StandardAvailableStepChoicesRequest(
				CreationStage.PSYKER_AND_TECH_TRAINING, [
						"Tech-Priest Enginseer",
						"Commissar",
						"Ministorum Priest",
						"Ogryn",
						"Ratling",
						"Sanctioned Psyker",
						"Storm Trooper"
					]);
		}
	}
}
