/*
 * Builds error-report details for the current character: two lines saying whether it was active
 * and which section the user had selected, plus one attachment, the character sheet saved through
 * a PDF manager with a silent warning handler.
 */
using CharacterDataPdfCreation.pdf.handlers;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.pdf;

namespace WH40kCharacterManager.error.character;

public sealed  class CurrentCharacterDetailsForErrorGenerator : ICharacterDetailsForErrorGenerator
{
	 private readonly ICurrentReadOnlyCharacterSource _currentCharacterSource;
	 private readonly IUserActivityForErrorProvider _userActivityProvider;

	 public CurrentCharacterDetailsForErrorGenerator(ICurrentReadOnlyCharacterSource currentCharacterSource,
		 IUserActivityForErrorProvider userActivityProvider)
	 {
		 _currentCharacterSource = currentCharacterSource;
		 _userActivityProvider = userActivityProvider;
	 }

	 public async Task<CharacterDetailsForErrorMessage> GenerateCharacterDetailsIfPresentAsync() =>
		 new(GetAdditionalMessageLines(), new[]
		 {
			 await PdfManagerFactory
				.GetInstance(new PdfManagerFullConfiguration(_currentCharacterSource.CurrentCharacter,
					WarningAndErrorHandler, setFreeCharacteristicsArrayInsteadOfPoints: true)).SaveCharacterSheetAttachmentAsync()
		 });

	 /// <summary>
	 /// Being an iterator, this reads the character and section each time the lines are enumerated,
	 /// not when the details object is created.
	 /// </summary>
	 private IEnumerable<string> GetAdditionalMessageLines()
	 {
		 yield return
			 $"Character {(_currentCharacterSource.CurrentCharacter.Active ? "WAS" : "WASN`T")} active.";

		 yield return
			 $"Active section: {_userActivityProvider.SelectedCharacterSection ?? "None"}.\n";
	 }

	 private static readonly IWarningAndErrorHandler WarningAndErrorHandler = new SilentWarningAndErrorHandler();
}
