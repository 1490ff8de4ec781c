/*
 * Builds the result of changing a character's speciality and decides when that change may be
 * bought. ApplyChoiceChanges finds the active speciality, marks it for deactivation, asks for an
 * XP threshold bump and offers the specialities of every family the character holds, minus the
 * current one. CheckRequirementsWithoutXp needs one of the five family advances plus spent XP that
 * reaches the next milestone. GetCurrentActiveSpeciality first looks for an active family advance
 * and otherwise falls back to the speciality taken last.
 */
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using CharacterManagementData.logic.elite.ow.guardsman;
using CharacterManagementData.logic.elite.ow.ogryn;
using CharacterManagementData.logic.elite.ow.priest;
using CharacterManagementData.logic.elite.ow.ratling;
using CharacterManagementData.logic.elite.ow.techpriest;

namespace CharacterManagementData.logic.elite.ow;

public sealed class ChangeSpecialityAdvance : EliteAdvance
{
    /// <summary>
    /// Family advances whose presence, active or not, makes a character eligible for a change in
    /// CheckRequirementsWithoutXp.
    /// </summary>
    private static readonly IReadOnlyCollection<EliteAdvanceType> ChangeableSpecialities = new[] {
        EliteAdvanceType.OgrynSpeciality,
        EliteAdvanceType.RatlingSpeciality,
        EliteAdvanceType.PriestSpeciality,
        EliteAdvanceType.TechPriestSpeciality,
        EliteAdvanceType.ChosenGuardsmanSpeciality
    };

    /// <summary>
    /// The same five family types, used to find the speciality to deactivate: an active one here
    /// wins over any taken speciality.
    /// </summary>
    private static readonly IReadOnlyCollection<EliteAdvanceType> DeactivableAdvances = new[] {
        EliteAdvanceType.OgrynSpeciality,
        EliteAdvanceType.RatlingSpeciality,
        EliteAdvanceType.PriestSpeciality,
        EliteAdvanceType.TechPriestSpeciality,
        EliteAdvanceType.ChosenGuardsmanSpeciality
    };

    // the specialities a change takes: after a change the advances above are inactive, and the one taken last is the current one
    private static readonly IReadOnlyCollection<EliteAdvanceType> TakenSpecialities = OgrynAdvance.OgrynSpecialities
        .Concat(RatlingAdvance.RatlingSpecialities).Concat(MinistorumPriestAdvance.PriestSpecialities)
        .Concat(TechPriestEnginseerAdvance.TechPriestSpecialities).Concat(GuardsmanAdvance.GuardsmanSpecialities).ToList();
    
    public ChangeSpecialityAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.ChangeSpeciality, 0, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplyChoiceChanges(IRequirementsDataSource requirementsDataSource)
    {
        var set = new EliteAdvanceChoiceResultsSet();

        var character = requirementsDataSource.Character;
        // Resolved before the list is built, so it can both be deactivated and be left out of the
        // offered choices.
        var currentSpeciality = GetCurrentActiveSpeciality(requirementsDataSource);
        
        set.DeactivatedEliteAdvance = currentSpeciality;
        set.BumpXpThresholds = true;
        
        // Each family advance the character holds adds that family's specialities, even if the
        // advance is inactive now.
        List<EliteAdvanceType> choiceEliteAdvancesData = new List<EliteAdvanceType>();
        if (character.EliteAdvances.Any(advance => advance.Type == EliteAdvanceType.OgrynSpeciality))
        {
            choiceEliteAdvancesData.AddRange(OgrynAdvance.OgrynSpecialities);
        }

        if (character.EliteAdvances.Any(advance => advance.Type == EliteAdvanceType.RatlingSpeciality))
        {
            choiceEliteAdvancesData.AddRange(RatlingAdvance.RatlingSpecialities);
        }

        if (character.EliteAdvances.Any(advance => advance.Type == EliteAdvanceType.PriestSpeciality))
        {
            choiceEliteAdvancesData.AddRange(MinistorumPriestAdvance.PriestSpecialities);
        }

        if (character.EliteAdvances.Any(advance => advance.Type == EliteAdvanceType.TechPriestSpeciality))
        {
            choiceEliteAdvancesData.AddRange(TechPriestEnginseerAdvance.TechPriestSpecialities);
        }

        if (character.EliteAdvances.Any(advance => advance.Type == EliteAdvanceType.ChosenGuardsmanSpeciality))
        {
            choiceEliteAdvancesData.AddRange(GuardsmanAdvance.GuardsmanSpecialities);
            // Holding the chosen guardsman advance drops the Ogryn and Ratling family types from
            // the offered list. Remove only takes out the first matching entry.
            choiceEliteAdvancesData.Remove(EliteAdvanceType.OgrynSpeciality);
            choiceEliteAdvancesData.Remove(EliteAdvanceType.RatlingSpeciality);
        }
        
        // Stops the speciality being replaced from being offered again.
        choiceEliteAdvancesData.Remove(currentSpeciality);

        // Sorted by display name from AdvanceDictionary, so the choice list shows alphabetically
        // and not in family order.
        set.ChoiceEliteAdvancesData = choiceEliteAdvancesData.OrderBy(advance => EliteAdvanceData.AdvanceDictionary[advance]).ToList();
        
        return set;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        var character = requirementsDataSource.Character;
        
        if (!character.EliteAdvances.Any(advance => ChangeableSpecialities.Contains(advance.Type))) return false;

        // The next milestone is one step past those already counted. With an XpThreshold of 1000
        // and XpThresholds at 2, the character needs at least 3000 XP spent.
        return character.XpSpent >= (character.XpThresholds + 1) * XpThreshold;
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        // The requirements block comes from GetRequirementsText, so the description and the
        // requirements text stay the same.
        return $@"You change your Speciality, replacing all of your previous Speciality’s Aptitudes.
Your accessible Comrad Advance set will also be replaced.
Depending on the new Speciality, you may also gain some new Talents.

Requirements:
{GetRequirementsText(requirementsDataSource)}";
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        // Display text only; the actual check is in CheckRequirementsWithoutXp.
        return $@"- Be a Guardsman, Ratling, Ogryn, Ministorum Priest or Tech-Priest Enginseer
- Reached new {XpThreshold} XP milestone";
    }

    private EliteAdvanceType GetCurrentActiveSpeciality(IRequirementsDataSource requirementsDataSource)
    {
        var activeAdvances = requirementsDataSource.Character.EliteAdvances.Where(advance => advance.Active).ToList();
        // SingleOrDefault throws if two family advances are active at once. Last throws if there
        // is no active family advance and no active taken speciality.
        return (activeAdvances.SingleOrDefault(advance => DeactivableAdvances.Contains(advance.Type))
            ?? activeAdvances.Last(advance => TakenSpecialities.Contains(advance.Type))).Type;
    }
}
