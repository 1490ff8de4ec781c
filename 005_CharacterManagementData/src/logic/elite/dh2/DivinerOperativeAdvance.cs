/*
 * Defines the Diviner-Operative elite advance, which grants Fieldcraft, two Peer talents, a
 * Forbidden skill with a null speciality and +5 Willpower. CheckRequirementsWithoutXp runs the
 * shared checker first and only then reads powers and lore ranks through the data source's
 * adapters, so the first failure ends the check. GetDescription builds its text by appending
 * GetRequirementsText.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class DivinerOperativeAdvance : SelfSavedEliteAdvance
{
    /// <summary>
    /// Overrides the base list with one filter name; as an initialised auto-property it hands back
    /// the same list instance on every read.
    /// </summary>
    public override IReadOnlyList<string> PowerFilters { get; } = new List<string>
    {
        "Advanced Divination"
    };

    public DivinerOperativeAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.DivinerOperative, 500, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource,
        EliteAdvanceChoiceResultsSet resultsSet = null)
    {
        // A caller-supplied set is filled in place: the aptitude, talent and speciality lists are
        // replaced outright, while the Willpower modifier is appended to whatever modifiers the
        // set already holds.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Fieldcraft)];
        resultsSet.MandatoryTalentsData = [
            new TalentBaseData("Peer", "Inquisition"), 
            new TalentBaseData("Peer", "Adeptus Astra Telepathica")
        ];
        resultsSet.SpecialitySkillsData = [
            CreateSkillData(SkillType.Forbidden, null)
        ];
        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(
            CharacteristicType.Willpower, 5));

        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        var requirementsChecker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.Willpower] = 50,
                [CharacteristicType.Perception] = 50,
                [CharacteristicType.Intelligence] = 40,
                [CharacteristicType.Influence] = 40
            }
        };

        requirementsChecker.AddSimpleSkillRequirement(SkillType.Psyniscience, 3);
        requirementsChecker.AddSimpleSkillRequirement(SkillType.Forbidden, 1, "Inquisition");
        requirementsChecker.AddTalentsRequirement("Favoured by the Warp");
        // Characteristics, both skills and the talent are all judged by this one Check call; the
        // power and lore reads below run only after it passes.
        if (!requirementsChecker.Check())
        {
            return false;
        }

        // A power the character lacks comes back as null, and a lifted null > 0 comparison is
        // false, so a missing power counts the same as zero copies.
        var anyPowers = requirementsDataSource.PowerAdapter.GetCharacterPowerByName("Precognition")?.HowMany > 0 ||
                        requirementsDataSource.PowerAdapter.GetCharacterPowerByName("Winding Fate")?.HowMany > 0;
        if (!anyPowers)
        {
            return false;
        }

        // Rank > 1 means rank 2 or higher in either lore: Warp rank 1 with Psykers rank 2 passes,
        // both at rank 1 fails, and an absent skill yields null, which compares false.
        return requirementsDataSource.SkillAdapter.GetCharacterSkillByName("Forbidden Lore", "Warp")?.Rank > 1 ||
               requirementsDataSource.SkillAdapter.GetCharacterSkillByName("Forbidden Lore", "Psykers")?.Rank > 1;
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return "Instant Changes:\r\n" +
               "- Gains the Forbidden Lore (Chosen Xenos) skill, Peer (Inquisition) and Peer (Adeptus Astra Telepathica) talents,\r\n" +
               "the Fieldcraft Aptitude and +5 to Willpower.\r\n" +
               "Additionally, a Diviner-Operative character gains access to a special set of talents and psychic powers.\r\n" +
               "\r\n" +
               "Requirements:\r\n" +
               GetRequirementsText(requirementsDataSource);
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return "500 XP, " +
               "Willpower 50, " +
               "Perception 50, " +
               "Intelligence 40, " +
               "Influence 40, " +
               "Forbidden Lore (Warp) +10 or Forbidden Lore (Psykers) +10, " +
               "Forbidden Lore (Inquisition), " +
               "Favoured by the Warp, " +
               "Precognition or Winding Fate";
    }
}
