/*
 * Totals a character's wounds: the base Wounds value, bonuses from three talents looked up by
 * fixed id, and every mutation's wounds bonus.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.talent;

namespace CharacterData.data.dto.character;

public static class CharacterExtensions
{
    private const long SoundConstitutionId = 123;
    private const long FeelsNoPainId = 423;
    private const long BioMechanicResilienceId = 500; 

    /// <summary>
    /// Sound Constitution adds its HowMany count whenever it is present, while the other two add a
    /// flat 3 only when bought. For example, Wounds 10, Sound Constitution at 2, Feels No Pain
    /// bought, and mutations with bonuses 1 and null give 10+2+3+1 = 16.
    /// </summary>
    public static int CalculateFullWounds(
        this ICharacterForFullWoundsCalculation<IReadOnlyCharacterTalent, ICharacterMutation> character
    )
    {
        var totalWounds = character.Wounds;
            
        var soundConstitution = character.GetTalentById(SoundConstitutionId);
            
        if (soundConstitution is not null)
        {
            totalWounds += soundConstitution.HowMany;
        }

        // Feels No Pain
        var feelsNoPain = character.GetTalentById(FeelsNoPainId);
        if (feelsNoPain?.IsBought is true) totalWounds += 3;
            
        //Bio-Mechanic Resilience
        var bioMechanicResilience = character.GetTalentById(BioMechanicResilienceId);
        if (bioMechanicResilience?.IsBought is true) totalWounds += 3;
            
        // A null bonus is skipped; any other bonus is converted to int and added.
        foreach (var mutation in character.Mutations)
        {
            if (mutation.WoundsBonus is not null)
            {
                totalWounds += (int) mutation.WoundsBonus;
            }
                
        }
        
        return totalWounds;
    }
}
