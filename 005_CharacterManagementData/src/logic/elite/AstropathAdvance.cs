/*
 * Defines the Astropath elite advance: a fixed 300 XP cost, a requirement check that needs an
 * existing Psyker advance plus a background or career that depends on the creation type, the two
 * traits granted when it is taken, and the text shown to the player. The requirement rules appear
 * twice, once as checker settings and once as display text. Both switch on the same five creation
 * types, so adding a creation type means editing both places.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using System.Runtime.InteropServices;

namespace CharacterManagementData.logic.elite;
public class AstropathAdvance : SelfSavedEliteAdvance
{
    public AstropathAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.Astropath, 300, requirementsDataSource)
    {
    }


    public override EliteAdvanceChoiceResultsSet? ApplySpecificChoiceChanges(IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet? resultsSet)
    {
        // The ??= also writes the new set back into the parameter, so the resultsSet returned
        // below is the same object that receives the traits.
        EliteAdvanceChoiceResultsSet resultsData = resultsSet ??= new EliteAdvanceChoiceResultsSet();

        List<TraitBaseData> traitsData = [new TraitBaseData(TraitType.SoulBound, null, null), new TraitBaseData(TraitType.UnnaturalSenses, -1, 8)];

        // This assignment replaces any traits already in the set instead of appending to them.
        resultsData.TraitsData = traitsData;

        return resultsSet;
    }

    public override sealed IReadOnlyList<string> PowerFilters => ["Astropath"];

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        // A character without the Psyker advance fails here, before any creation-type check runs.
        if (requirementsDataSource.Character.GetAdvanceByType(EliteAdvanceType.Psyker) == null)
        {
            return false;
        }

        EliteAdvanceRequirementsChecker checker = new(requirementsDataSource);

        switch (requirementsDataSource.Character.CreationType)
        {
            case "DH2Default":
            case "DH2ObrivelDefault":
            case "Borderhammer":
                checker.CreationStepRequirements[CreationStage.Background1] = "Adeptus Astra Telepathica";
                checker.CreationStepRequirements[CreationStage.Background2] = "Adeptus Astra Telepathica";
                break;
            case "RT2Obrivel":
            case "RT2Default":
                checker.CreationStepRequirements[CreationStage.Career] = "Astropath";
                break;
            // Unknown creation types simply fail the check here, whereas GetRequirementsText
            // throws for them. The base constructor builds the description through
            // GetRequirementsText, so constructing this advance for such a type already throws.
            default:
                return false;
        }

        return checker.Check();
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return "Instant Changes:" + "\r\n"
            + "- Gains the Soul Bound trait. Rather than choosing a side effect, the character permanently loses his sight." + "\r\n"
            + "- Gains the Unnatural Senses (X) trait, where X equals the Astropath’s Willpower characteristic." + "\r\n" +
            "Additionally, An Astropath character gains access to a special set of talents and psychic powers." + "\r\n" + "\r\n" +
            "Requirements:" + "\r\n"
            + GetRequirementsText(requirementsDataSource);
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        string result = "300 XP, Psyker elite advance";

        result += requirementsDataSource.Character.CreationType switch
        {
            "DH2Default" or "DH2ObrivelDefault" or "Borderhammer" => ", Adeptus Astra Telepathica background",
            "RT2Default" or "RT2Obrivel" => ", Astropath career",
            _ => throw new NotImplementedException(),
        };

        return result;
    }
}
