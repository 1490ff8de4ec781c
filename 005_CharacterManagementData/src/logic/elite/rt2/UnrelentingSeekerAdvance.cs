/*
 * Defines a 500 XP elite advance that grants the Fieldcraft aptitude, two talents and +5
 * Perception. Its requirements are tested in stages, and each stage returns false as soon as it
 * fails. The checker tests Intelligence, Fellowship and Forbidden Lore of any specialisation. A
 * hand-written check then tests Scholastic Lore ranks across specialisations, which the checker is
 * not given here.
 */
using System;
using System.Linq;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using CharacterData.data.enums;
using CharacterData.data.dto.trait;

namespace CharacterManagementData.logic.elite.rt2;

public sealed class UnrelentingSeekerAdvance(IRequirementsDataSource requirementsDataSource)
    : SelfSavedEliteAdvance(EliteAdvanceType.UnrelentingSeeker, 500, requirementsDataSource)
{
    public sealed override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet? resultsSet)
    {
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        // The aptitude list is replaced, while talents and the modifier are appended to existing
        // lists.
        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Fieldcraft)];
        resultsSet.MandatoryTalentsData.Add(new TalentBaseData("Heightened Senses", "Sight"));
        resultsSet.MandatoryTalentsData.Add(new TalentBaseData("Peer", "Academics"));
        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(CharacteristicType.Perception, 5));
        return resultsSet;
    }

    public sealed override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.Intelligence] = 50,
                [CharacteristicType.Fellowship] = 45,
            },
            SkillRequirements = { [new SkillBaseData(SkillType.ForbiddenLore, null, true)] = 2 },
        };
        // Returning early skips the skill and talent lookups when the basic requirements already
        // fail.
        if (!checker.Check())
        {
            return false;
        }
        
        // This is true when at least one Scholastic Lore specialisation is at rank 3 or more,
        // shown as +20.
        var hasThreeSkills = requirementsDataSource.SkillAdapter.GetCharacterSkillsFromSpecialityGroup(SkillType.ScholasticLore).Any(s => s.Rank >= 3);
        // Archivator counts only when it is bought; a missing talent gives false through ?? .
        var hasArchivator = requirementsDataSource.TalentAdapter.GetCharacterTalentByName("Archivator")?.IsBought ?? false;
        // Either a rank 3 Scholastic Lore or Archivator lets the check go on.
        if (!hasThreeSkills && !hasArchivator)
        {
            return false;
        }

        // Two or more Scholastic Lore specialisations at rank 2 or more are needed, and a rank 3
        // one counts among them. For example, ranks 3 and 2 pass, while a single rank 3 with the
        // rest at rank 1 fails. Archivator with two lores at rank 2 also passes.
        return requirementsDataSource.SkillAdapter.GetCharacterSkillsFromSpecialityGroup(SkillType.ScholasticLore).Where(s => s.Rank >= 2).Count() >= 2;
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
        => "Instant Changes:\r\n"
         + "- Gains Heightened Senses (Sight) and Peer (Academics) talents, the Fieldcraft Aptitude and +5 to Perception.\r\n"
         + "Additionally, the character gains access to a special set of talents.\r\n"
         + "\r\n"
         + "Requirements:\r\n"
         + GetRequirementsText(requirementsDataSource);

    /// <summary>
    /// The clause about a complicated history with Spectrum Imperialis is shown here but not
    /// tested.
    /// </summary>
    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
        => "500 XP, Intelligence 50, Fellowship 45, Forbidden Lore (Any) +10, Scholastic Lore (Any) +20 or Archivator, Scholastic Lore (Any) +10 x2, having complicated history with Spectrum Imperialis";
}
