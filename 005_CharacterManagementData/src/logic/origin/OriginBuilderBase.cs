/*
 * Turns CommonCreationStepBuilder into a template for origin steps: derived origins supply bonus
 * text, a wounds modifier and their characteristic, skill, talent and trait lists. Hooks that
 * origins may not change, such as aptitudes, choice traits, xp costs and tags, are sealed with
 * fixed defaults.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.origin
{
	public abstract class OriginBuilderBase : CommonCreationStepBuilder
	{
		protected abstract string GetOriginBonus();
		protected abstract void BuildWoundsModifier();

		/// <summary>
		/// Writes the bonus text, then whatever BuildWoundsModifier assigns, then the restriction,
		/// which is null unless a derived origin overrides it.
		/// </summary>
		protected sealed override void BuildCustomStepParts()
		{
			_stepToBuild.Bonus = GetOriginBonus();
			BuildWoundsModifier();
			_stepToBuild.RestrictOtherStepChoicesData = BuildOtherStepChoicesRestriction();
		}

		#region Characteristics
		/// <summary>
		/// Reads CharacteristicModifierManager, so forced and choice modifiers must already be
		/// stored on the step. With any forced entry the limit is 1; otherwise it is the first
		/// group's length minus one, so three entries give 2, which needs at least one choice
		/// group.
		/// </summary>
		protected sealed override int BuildChoiceCharacteristicModifiersLimit()
		{
			if (_stepToBuild.CharacteristicModifierManager.ForcedElements.Count > 0)
				return 1;
			else
				return _stepToBuild.CharacteristicModifierManager.ChoiceElements[0].Length - 1;
		}
		#endregion

		#region Other
		protected sealed override bool BuildProvidesWoundsRoll()
		{
			return false;
		}

		protected override IEnumerable<int> BuildFateThresholds()
		{
			return null;
		}
		#endregion

		#region Aptitudes
		protected sealed override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
		{
			return null;
		}

		protected sealed override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
		{
			return null;
		}
		#endregion

		#region Skills
		protected sealed override IEnumerable<SkillBaseData> BuildSpecialitySkills()
		{
			return null;
		}
		#endregion

		#region Traits
		protected override IEnumerable<TraitBaseData> BuildForcedTraits()
		{
			return null;
		}

		protected sealed override IEnumerable<TraitBaseData[]> BuildChoiceTraits()
		{
			return null;
		}
		#endregion

		#region Characteristics
		protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
		{
			return null;
		}

		protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
		{
			return null;
		}
		#endregion

		#region Other
		protected override CreationPointsData BuildCreationPointsData()
		{
			return CreationPointsData.Empty;
		}

		protected sealed override RollType BuildMutationRollType()
		{
			return RollType.NONE;
		}

		protected sealed override int[] BuildXpCosts()
		{
			return null;
		}
		#endregion

		public virtual StandardAvailableStepChoicesRequest BuildOtherStepChoicesRestriction()
		{
			return null;
		}

		/// <summary>
		/// Only the sign is chosen: true gives +3 and false gives -3.
		/// </summary>
		protected CharacteristicModifierData GetCharacteristicModifier(CharacteristicType firstAptitudeType, bool isPositive)
		{
			return new CharacteristicModifierData(firstAptitudeType, isPositive ? 3 : -3);
		}

		protected sealed override IEnumerable<string> BuildTags()
		{
			// Returns an empty array rather than null, unlike most defaults here.
			return Array.Empty<string>();
		}
	}
}
