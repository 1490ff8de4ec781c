/*
 * Turns the skills listed by each standard creation stage into character skills. A skill new to
 * the character is added at rank 1; one it already has is raised by one. Stages are handled one at
 * a time in the storage's order, so a skill granted by two stages is first added and then
 * advanced.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.skill;
using CharacterData.logic.skill;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.io.skill;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.skill;

public sealed class SkillGenerator : ISkillGenerator
{
	/// <summary>
	/// Equality between skills is decided by this comparer, not by reference, so instances from the
	/// source and from the character can match.
	/// </summary>
	private static readonly SkillsEqualityComparer<ExtendedCharacterSkill> SkillComparer = new();

	private readonly ICharacterSkillSource<StandaloneSkill, ExtendedCharacterSkill> _skillSource;

	public SkillGenerator(ICharacterSkillSource<StandaloneSkill, ExtendedCharacterSkill> skillSource)
	{
		_skillSource = skillSource;
	}

	public void Generate(IEditableCharacterWithNamesAndSkills<ExtendedCharacterSkill> character, ICreationStepsStorage creationStepsStorage)
	{
		// Worked example: stage A grants Awareness and stage B grants it again. A adds it with
		// Rank 1 and MinimumRank 1, and B then raises both values to 2.
		foreach (var currentStep in creationStepsStorage.GetAllStandardCreationStageOutputs())
		{
			HandleSkillListWithPossibleDuplicates(character, currentStep.Skills);
		}
	}

	private void HandleSkillListWithPossibleDuplicates(IEditableCharacterWithNamesAndSkills<ExtendedCharacterSkill> character, IEnumerable<SkillBaseData> skillsData)
	{
		// These queries are deferred. The Select is evaluated again by Intersect and again by
		// Except, so the skill source is queried more than once per stage.
		IEnumerable<ExtendedCharacterSkill> skillsToProcess = skillsData.Select(GetSkillByBaseData);
		// Intersect yields distinct elements, so a skill listed twice within one stage is advanced
		// only once.
		IEnumerable<ExtendedCharacterSkill> skillsToAdvance = skillsToProcess.Intersect(character.Skills, SkillComparer);
		// Except likewise yields distinct elements, so a duplicate new skill is added only once
		// per stage.
		IEnumerable<ExtendedCharacterSkill> skillsToAdd = skillsToProcess.Except(skillsToAdvance, SkillComparer);

		foreach (ExtendedCharacterSkill skill in skillsToAdvance)
		{
			// Intersect returns the source instances, so the character's own copy is fetched by
			// name and speciality before its ranks are raised.
			ExtendedCharacterSkill characterSkill = character.GetSkillByName(skill.Name, skill.Speciality);
			characterSkill.Rank++;
			characterSkill.MinimumRank++;
		}

		foreach (ExtendedCharacterSkill skill in skillsToAdd)
		{
			AddSkillToCharacter(skill, character);
		}
	}

	/// <summary>
	/// Lookup is by the base data's Type and Speciality. The parameter name is kept as it stands.
	/// </summary>
	public ExtendedCharacterSkill GetSkillByBaseData(SkillBaseData divinationSkillData)
	{
		return _skillSource.GetCharacterSkillByType(divinationSkillData.Type, divinationSkillData.Speciality);
	}

	/// <summary>
	/// Rank and MinimumRank are overwritten with 1 whatever the source instance carried, then the
	/// skill is added.
	/// </summary>
	public void AddSkillToCharacter(ExtendedCharacterSkill skill, IEditableCharacterWithNamesAndSkills<ExtendedCharacterSkill> character)
	{
		skill.Rank = 1;
		skill.MinimumRank = 1;
		character.AddSkill(skill);
	}
}
