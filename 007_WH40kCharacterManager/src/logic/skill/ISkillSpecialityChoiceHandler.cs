/*
 * Asks for a skill speciality, which may come back null.
 */
namespace WH40kCharacterManager.logic.skill;

public interface ISkillSpecialityChoiceHandler
{
    string? GetChosenSkillSpeciality();
}
