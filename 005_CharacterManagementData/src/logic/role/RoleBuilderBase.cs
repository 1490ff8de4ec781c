/*
 * Fixes the parts of the common creation step that no role provides, returning null, false,
 * CreationPointsData.Empty or RollType.NONE, and seals most of them so roles cannot override them.
 * The name, aptitudes, talents and tags come from each role instead. The bonus text is the one
 * role-specific extra, pulled through GetBonus into the step being built.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.role;

public abstract class RoleBuilderBase : CommonCreationStepBuilder
{
	/// <summary>
	/// Each role returns its bonus as a single string. It becomes the step's Bonus without any
	/// change.
	/// </summary>
	protected abstract string GetBonus();

	/// <summary>
	/// Sealed so every role's extra data goes through GetBonus alone. The value is written into
	/// _stepToBuild, the step under construction that this class inherits.
	/// </summary>
	protected sealed override void BuildCustomStepParts()
	{
		_stepToBuild.Bonus = GetBonus();
	}

	/// <summary>
	/// Sealed to false, so no role can offer a wounds roll.
	/// </summary>
	protected sealed override bool BuildProvidesWoundsRoll()
	{
		return false;
	}

	/// <summary>
	/// Not sealed, unlike the hooks around it. A role may still supply fate thresholds here or
	/// choice skills below, though none of the roles shown does.
	/// </summary>
	protected override IEnumerable<int>? BuildFateThresholds()
	{
		return null;
	}

	protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
	{
		return null;
	}

	protected sealed override IEnumerable<SkillBaseData>? BuildForcedSkills()
	{
		return null;
	}

	protected sealed override IEnumerable<TalentBaseData>? BuildForcedTalents()
	{
		return null;
	}

	protected sealed override IEnumerable<SkillBaseData>? BuildSpecialitySkills()
	{
		return null;
	}

	protected sealed override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
	{
		return null;
	}

	protected sealed override IEnumerable<TraitBaseData>? BuildForcedTraits()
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

	/// <summary>
	/// CreationPointsData.Empty is returned rather than null, so this hook, unlike its neighbours,
	/// always hands back an instance.
	/// </summary>
	protected sealed override CreationPointsData BuildCreationPointsData()
	{
		return CreationPointsData.Empty;
	}

	protected sealed override RollType BuildMutationRollType()
	{
		return RollType.NONE;
	}

	protected sealed override int[]? BuildXpCosts()
	{
		return null;
	}
}
