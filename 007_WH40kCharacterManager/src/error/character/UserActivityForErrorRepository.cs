/*
 * Holds the section name the user is on; null means none, which the error report shows as None.
 */
namespace WH40kCharacterManager.error.character;

public sealed class UserActivityForErrorRepository : IUserActivityForErrorProvider, IUserActivityForErrorStorage
{
	public string? SelectedCharacterSection { get; private set; }

	public void SetWhichCharacterSectionUserIsWorkingOn(string? sectionName) =>
		SelectedCharacterSection = sectionName;
}
