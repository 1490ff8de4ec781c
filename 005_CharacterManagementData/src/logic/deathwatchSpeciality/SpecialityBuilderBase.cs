/*
 * Base for every speciality builder: it seals most build hooks of CommonCreationStepBuilder to
 * fixed "nothing" values, so a speciality only supplies aptitudes, forced skills, forced talents,
 * a name and a bonus text. Fate thresholds and forced traits stay overridable. Every speciality
 * receives a Scholastic Lore skill and no wounds roll, creation points, mutation roll, XP costs or
 * tags.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using System;
using System.Collections.Generic;

namespace CharacterManagementData.logic.deathwatchSpeciality
{
	public abstract class SpecialityBuilderBase : CommonCreationStepBuilder
	{
		/// <summary>
		/// Subclasses supply the rule text that BuildCustomStepParts stores as the step's Bonus.
		/// </summary>
		protected abstract string GetSpecialityBonus();

		protected sealed override void BuildCustomStepParts()
		{
			// Writes into the step that CommonCreationStepBuilder is assembling.
			_stepToBuild.Bonus = GetSpecialityBonus();
		}

		protected sealed override bool BuildProvidesWoundsRoll() => false;

		/// <summary>
		/// Left unsealed so a speciality could supply fate thresholds; null means none.
		/// </summary>
		protected override IEnumerable<int>? BuildFateThresholds() => null;

		protected sealed override IEnumerable<SkillBaseData>? BuildSpecialitySkills()
		{
			// Every speciality gets this single Scholastic Lore skill in addition to any forced
			// skills of its own.
			return
			[
				GetSkillLackingSpecialityByType(SkillType.SCHOLASTIC_LORE)
			];
		}

		protected sealed override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
		{
			return null;
		}

		protected sealed override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
		{
			return null;
		}

		protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
		{
			return null;
		}

		/// <summary>
		/// Unsealed so a speciality such as the Techmarine can add traits; null means none.
		/// </summary>
		protected override IEnumerable<TraitBaseData>? BuildForcedTraits()
		{
			return null;
		}

		protected sealed override IEnumerable<TraitBaseData[]>? BuildChoiceTraits()
		{
			return null;
		}

		protected sealed override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
		{
			return null;
		}

		protected sealed override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
		{
			return null;
		}

		protected sealed override CreationPointsData BuildCreationPointsData()
		{
			// Specialities grant no creation points.
			return CreationPointsData.Empty;
		}

		protected sealed override RollType BuildMutationRollType()
		{
			// No mutation roll is made for a speciality.
			return RollType.NONE;
		}

		protected sealed override int[]? BuildXpCosts() => null;

		protected sealed override IEnumerable<string> BuildTags()
		{
			return Array.Empty<string>();
		}
	}
}
