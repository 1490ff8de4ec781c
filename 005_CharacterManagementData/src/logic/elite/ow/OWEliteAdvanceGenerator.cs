/*
 * Turns the speciality and origin chosen at creation into the elite advances a character starts
 * with. The chosen guardsman advance comes first, for guardsman specialities and for the three
 * special origins. Then come the origin-specific Ogryn or Ratling advance, then the speciality's
 * own advance(s), and finally the tech-priest advance for Lathe Worlds origins or Enginseers. For
 * example, origin "Ogryn World" with speciality "Medic" yields ChosenGuardsmanSpeciality,
 * OgrynSpeciality (with false) and Medic. Being an iterator, it throws for an unknown speciality
 * only during enumeration, after the earlier advances have been yielded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.dto;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.elite.ow;

public sealed class OWEliteAdvanceGenerator<TraitDto> : EliteAdvanceGenerator<TraitDto> where TraitDto : ExtendedCharacterTrait
{
    /// <summary>
    /// Names come from AdvanceDictionary while the switch below uses literal strings, so the two
    /// must match for a guardsman speciality to get both advances.
    /// </summary>
    private static readonly IReadOnlyCollection<string> GuardsmanSpecialities = new[]
    {
        EliteAdvanceData.AdvanceDictionary[EliteAdvanceType.HeavyGunner],
        EliteAdvanceData.AdvanceDictionary[EliteAdvanceType.Medic],
        EliteAdvanceData.AdvanceDictionary[EliteAdvanceType.Operator],
        EliteAdvanceData.AdvanceDictionary[EliteAdvanceType.Sergeant],
        EliteAdvanceData.AdvanceDictionary[EliteAdvanceType.WeaponSpecialist]
    };

    /// <summary>
    /// Origins that grant the chosen guardsman advance whatever the speciality is; the same
    /// literals reappear in the origin switch.
    /// </summary>
    private static readonly IReadOnlyCollection<string> SpecialOrigins = new[]
    {
        "The Lathe Worlds", "Ogryn World", "Ratling World"
    };

    public OWEliteAdvanceGenerator(AdvanceGeneratorContext<TraitDto> advanceGeneratorContext) : base(advanceGeneratorContext)
    {
    }

    protected override IEnumerable<EliteAdvance> GetAdvances()
    {
        var specialityName = CreationStepsStorage.GetChosenStepName(CreationStage.Speciality);
        var originName = CreationStepsStorage.GetChosenStepName(CreationStage.Origin);
        
        // Combines both rules, so "Ratling World" with "Ratling" yields the chosen guardsman
        // advance, then RatlingSpeciality twice: once with false from the origin, once from the
        // speciality.
        if (GuardsmanSpecialities.Contains(specialityName) || SpecialOrigins.Contains(originName))
            yield return CreateNewAdvance(EliteAdvanceType.ChosenGuardsmanSpeciality);

        bool fromLatheWorlds = false;
        bool enginseerSpeciality = false;
        
        // Other origins yield nothing here and throw nothing; only the speciality switch rejects
        // unknown names.
        switch (originName)
        {
            case "The Lathe Worlds":
                fromLatheWorlds = true;
                break;
            case "Ogryn World":
                // Origin-granted family advances pass false, while the same type granted by the
                // speciality uses the one-argument call.
                yield return CreateNewAdvance(EliteAdvanceType.OgrynSpeciality, false);
                break;
            case "Ratling World":
                yield return CreateNewAdvance(EliteAdvanceType.RatlingSpeciality, false);
                break;
        }
        
        switch (specialityName)
        {
            case "Heavy Gunner":
                yield return CreateNewAdvance(EliteAdvanceType.HeavyGunner);
                break;
            case "Medic":
                yield return CreateNewAdvance(EliteAdvanceType.Medic);
                break;
            case "Operator":
                yield return CreateNewAdvance(EliteAdvanceType.Operator);
                break;
            case "Sergeant":
                yield return CreateNewAdvance(EliteAdvanceType.Sergeant);
                break;
            case "Weapon Specialist":
                yield return CreateNewAdvance(EliteAdvanceType.WeaponSpecialist);
                break;

            case "Commissar":
                yield return CreateNewAdvance(EliteAdvanceType.Commissar);
                break;
            case "Ministorum Priest":
                yield return CreateNewAdvance(EliteAdvanceType.PriestSpeciality);
                break;
            case "Ogryn":
                yield return CreateNewAdvance(EliteAdvanceType.OgrynSpeciality);
                break;
            case "Ratling":
                yield return CreateNewAdvance(EliteAdvanceType.RatlingSpeciality);
                break;
            // The only speciality that yields two advances: the Sanctioned Psyker marker and the
            // Psyker advance itself.
            case "Sanctioned Psyker":
            {
                yield return CreateNewAdvance(EliteAdvanceType.SanctionedPsyker);
                yield return CreateNewAdvance(EliteAdvanceType.Psyker);
                break;
            }
            case "Storm Trooper":
                yield return CreateNewAdvance(EliteAdvanceType.StormTrooper);
                break;
            
            case "Tech-Priest Enginseer":
                // Deferred to the end so that it merges with the Lathe Worlds case into a single
                // tech-priest advance.
                enginseerSpeciality = true;
                break;
            
            default:
                // A null or unlisted speciality name ends up here, including the empty case where
                // no speciality step was chosen.
                throw new ArgumentException("Wrong speciality: " + specialityName);
        }
        
        // Lathe Worlds origin without the Enginseer speciality passes false; the Enginseer
        // speciality passes true, whatever the origin.
        if (fromLatheWorlds || enginseerSpeciality)
            yield return CreateNewAdvance(EliteAdvanceType.TechPriestSpeciality, enginseerSpeciality);
    }
}
