/*
 * Describes the Lathe Worlds origin. It grants a forced +3 Intelligence with one further pick from
 * Perception or Ballistic Skill, six fixed skills, a Machine Learning trait, no talents and one
 * bonus rule. It also overrides BuildOtherStepChoicesRestriction so the step carries a restriction
 * request for the psyker and tech training stage. Unlike the other origins here, the class is not
 * sealed, though its talent choice hook is.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.origin
{
	public class LatheWorldsBuilder : OriginBuilderBase
	{
		protected override string GetStepName()
		{
			return "The Lathe Worlds";
		}

		#region Characteristics
		protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
		{
			// The forced Intelligence entry makes the base limit return 1, so one of these two is
			// chosen.
			yield return new CharacteristicModifierData[] {
				GetCharacteristicModifier(CharacteristicType.PERCEPTION, true),
				GetCharacteristicModifier(CharacteristicType.BALLISTIC_SKILL, true)
			};
		}

		protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
		{
			yield return GetCharacteristicModifier(CharacteristicType.INTELLIGENCE, true);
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
			yield return GetSkillByType(SkillType.LANGUAGE, "Techna-Lingua");
			yield return GetSkillByType(SkillType.SCHOLASTIC_LORE);
			yield return GetSkillByType(SkillType.TECH_USE);
			yield return GetSkillByType(SkillType.LORE, "Adeptus Mechanicus");
			yield return GetSkillByType(SkillType.LORE, "Tech");
		}
		#endregion

		#region Talents
		protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
		{
			return null;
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
		/// <summary>
		/// Traits come only from this forced list, since the base class seals BuildChoiceTraits to
		/// return null.
		/// </summary>
		protected override IEnumerable<TraitBaseData> BuildForcedTraits()
		{
			yield return new TraitBaseData(TraitType.MACHINE_LEARNING);
		}
		#endregion

		#region Other
		protected override void BuildWoundsModifier()
		{
			_stepToBuild.WoundsModifier = 0;
		}

		protected override string GetOriginBonus()
		{
			return "Isolated by Machines: Lathe Worlds characters suffer a –10 penalty to any Interaction Tests made to interact with characters who are not also from a Lathe World, forge world or initiates of the Adeptus Mechanicus.";
		}
		#endregion

		/// <summary>
		/// BuildCustomStepParts calls this and stores the result in RestrictOtherStepChoicesData.
		/// The request pairs the PSYKER_AND_TECH_TRAINING stage with six names given as a
		/// collection expression.
		/// </summary>
		public override StandardAvailableStepChoicesRequest BuildOtherStepChoicesRestriction()
		{
			return new StandardAvailableStepChoicesRequest(
				CreationStage.PSYKER_AND_TECH_TRAINING, [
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
