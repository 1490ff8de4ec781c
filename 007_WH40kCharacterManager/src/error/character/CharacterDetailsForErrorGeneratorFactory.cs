/*
 * Chooses which details generator error reports use: the empty one unless the user is working on a
 * character, in which case the last generator passed to
 * SetCurrentCharacterDetailsForErrorGenerator before that switch.
 */
namespace WH40kCharacterManager.error.character;

public sealed class CharacterDetailsForErrorGeneratorFactory : ICharacterDetailsForErrorGeneratorFactory
{
	 public CharacterDetailsForErrorGeneratorFactory()
	 {
		 _emptyCharacterDetailsForErrorGenerator = new EmptyCharacterDetailsForErrorGenerator();

		 _currentCharacterDetailsForErrorGenerator = _emptyCharacterDetailsForErrorGenerator;
		 _activeCharacterDetailsForErrorGenerator = _emptyCharacterDetailsForErrorGenerator;
	 }

	 public ICharacterDetailsForErrorGenerator GetCharacterDetailsForErrorGenerator() =>
		 _activeCharacterDetailsForErrorGenerator;

	 public void HandleUserWorkingOnCharacter() =>
		 _activeCharacterDetailsForErrorGenerator = _currentCharacterDetailsForErrorGenerator;

	 public void HandleUserNotWorkingOnCharacter() =>
		 _activeCharacterDetailsForErrorGenerator = _emptyCharacterDetailsForErrorGenerator;

	 /// <summary>
	 /// Setting the current generator does not activate it; HandleUserWorkingOnCharacter must
	 /// follow for it to be returned, and a later set needs that call again to take effect.
	 /// </summary>
	 public void SetCurrentCharacterDetailsForErrorGenerator(
		 ICharacterDetailsForErrorGenerator currentCharacterDetailsForErrorGenerator) =>
		 _currentCharacterDetailsForErrorGenerator = currentCharacterDetailsForErrorGenerator;

	 private readonly ICharacterDetailsForErrorGenerator _emptyCharacterDetailsForErrorGenerator;
	 private ICharacterDetailsForErrorGenerator _currentCharacterDetailsForErrorGenerator;
	 private ICharacterDetailsForErrorGenerator _activeCharacterDetailsForErrorGenerator;
}
