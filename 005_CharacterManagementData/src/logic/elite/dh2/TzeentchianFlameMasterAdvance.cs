/*
 * Defines the Tzeentchian Flame-Master elite advance, which exposes a Tzeentch power filter and
 * grants fixed skills, talents, an aptitude and an Agility bonus. CheckRequirementsWithoutXp is a
 * chain of early returns, and the first failing step ends the check. It tests corruption, then the
 * shared characteristic checker, the ArchPsyker Rating and the Inferno power, and last an
 * either-or pair of Forbidden Lore skills.
 */
using System.Collections.Generic;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

internal class TzeentchianFlameMasterAdvance : SelfSavedEliteAdvance
{
    /// <summary>
    /// Sealed override, so subclasses cannot replace this list, which holds only Tzeentch.
    /// </summary>
    public sealed override IReadOnlyList<string> PowerFilters { get; } = ["Tzeentch"];

    public TzeentchianFlameMasterAdvance(IRequirementsDataSource requirementsDataSource) 
        : base(EliteAdvanceType.TzeentchianFlameMaster, 500, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(IRequirementsDataSource requirementsDataSource,
        EliteAdvanceChoiceResultsSet? resultsSet)
    {
        // Aptitudes and talents are replaced, but the Sleight of Hand skill and the Agility
        // modifier are appended to lists the set may already carry.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();
        
        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Offence)];
        resultsSet.MandatoryTalentsData = new List<TalentBaseData>
        {
            new("Resistance", "Fire"),
            new("Peer", "Tzeentch Daemons")
        };
        resultsSet.MandatorySkillsData.Add(EliteAdvance.CreateSkillData(SkillType.SleightOfHand));
        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(CharacteristicType.Agility, 5));

        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        var corruption = requirementsDataSource.Character.Corruption;
        // Read straight from the character before any checker is built: corruption 29 fails and 30
        // passes.
        if (corruption < 30)
            return false;

        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.Willpower] = 50,
                [CharacteristicType.Intelligence] = 40,
                [CharacteristicType.Toughness] = 40,
            }
        };
        if (!checker.Check())
            return false;

        var psyProficiency = requirementsDataSource.Character.GetAdvanceByType(EliteAdvanceType.ArchPsyker);
        // The property pattern treats a missing ArchPsyker advance as a failure; a Rating of 3 or
        // more is needed.
        if (psyProficiency is not { Rating: >= 3 })
            return false;
        
        var inferno = requirementsDataSource.PowerAdapter.GetCharacterPowerByName("Inferno");
        // The power must be owned at least once, with HowMany above 0.
        if (inferno is not { HowMany: > 0 })
            return false;
        
        var forbiddenLoreWarp = requirementsDataSource.SkillAdapter.GetCharacterSkillByName("Forbidden Lore", "Warp");
        var forbiddenLoreDaemonology = requirementsDataSource.SkillAdapter.GetCharacterSkillByName("Forbidden Lore", "Daemonology");
        // Any rank above zero in either Forbidden Lore speciality passes; only when both are
        // missing or at rank 0 does the check fail.
        if (forbiddenLoreWarp is not { Rank: > 0 } && forbiddenLoreDaemonology is not { Rank: > 0 })
            return false;
        
        return true;
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return $"""
        Instant Changes:
        - Gains the Sleight of Hand skill, Resistance (Fire) and Peer (Tzeentch Daemons) talents,
        the Offence Aptitude and +5 to Agility.
        Additionally, A Tzeentchian Flame-Master character gains access to a special set of talents and psychic powers.

        Requirements:
        {GetRequirementsText(requirementsDataSource)}
        """;
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return "500 XP, Willpower 50, Intelligence 40, Toughness 40, Corruption 30, Inferno, Forbidden Lore (Warp) or Forbidden Lore (Daemonology), Psy Rating 3";
    }
}
