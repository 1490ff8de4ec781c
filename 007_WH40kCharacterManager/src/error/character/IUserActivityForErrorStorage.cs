/*
 * Records the name of the character section the user is currently working on.
 */
namespace WH40kCharacterManager.error.character;

public interface IUserActivityForErrorStorage
{
    void SetWhichCharacterSectionUserIsWorkingOn(string sectionName);
}
