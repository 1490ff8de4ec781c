/*
 * Lets the user pick one aptitude from each group of options, removing from later groups any
 * aptitude already picked earlier. For every pick, the aptitude object for that type is taken from
 * the base class's Source and added to the character. The choice handler is called once per group,
 * in list order.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.dto.character.interfaces.aptitude;
using CharacterManagementData.io.aptitude;
using CharacterData.data.dto.aptitude;

namespace WH40kCharacterManager.logic.aptitude;

public sealed class AptitudeGenerator : CharacterManagementData.logic.aptitude.AptitudeGenerator<ExtendedCharacterAptitude>
{
    private readonly IAptitudeChoiceHandler _aptitudeChoiceHandler;

    public AptitudeGenerator(ICharacterAptitudeSource<ExtendedCharacterAptitude> source,
        IAptitudeChoiceHandler aptitudeChoiceHandler) :
        base(source)
    {
        _aptitudeChoiceHandler = aptitudeChoiceHandler;
    }

    public override void HandleChoiceAptitudes(ICharacterWithEditableAptitudes<ExtendedCharacterAptitude> character, IReadOnlyList<AptitudeBaseData[]> choiceAptitudes)
    {
        List<AptitudeBaseData> alreadyProcessedAptitudes = new List<AptitudeBaseData>();
            
        foreach(AptitudeBaseData[] singleChoice in choiceAptitudes)
        {
            // Except drops this group's options that equal an earlier pick, and also merges
            // duplicates within the group: for groups [A,B] then [A,C], picking A first leaves
            // only C on offer the second time.
            List<AptitudeBaseData> newList = singleChoice.Except(alreadyProcessedAptitudes).ToList();

            AptitudeBaseData userChoice = _aptitudeChoiceHandler.GetAptitudeChosenByUser(newList);

            alreadyProcessedAptitudes.Add(userChoice);
            // The character gets the aptitude that Source returns for the picked type, not the
            // picked option object itself.
            character.AddAptitude(Source.GetCharacterAptitudeByType(userChoice.Type));
        }
    }
}
