/*
 * Contract for a creation panel from which the chosen disorders, mutation ids, corruption and
 * insanity points and bonus index are read back. The ChoiceMayBeCompleted event is paired with
 * ChoiceErrors, which lists what still blocks the choice as strings.
 */
using CharacterData.data.dto;
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.characterCreation.special;

public interface ISpecialPanelManager
{
    public Control SpecialPanel { get; }

    public IEnumerable<Disorder> GetChosenDisorders();
    
    public IEnumerable<long> GetChosenMutationIds();

    public int GetCorruptionPoints();

    public int GetInsanityPoints();

    public IEnumerable<string> ChoiceErrors { get; }
    
    public int ChosenBonusIndex { get; }

    public event EventHandler ChoiceMayBeCompleted;
}
