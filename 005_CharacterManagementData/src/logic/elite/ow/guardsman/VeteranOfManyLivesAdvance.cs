/*
 * Defines the Veteran of Many Lives elite advance with a cost of 500. ApplySpecificChoiceChanges
 * adds the Fieldcraft aptitude, two talents and +5 Intelligence to a choice results set.
 * CheckRequirementsWithoutXp passes only if three checks succeed in order: the checker's
 * thresholds, an active Commander elite advance, and either a bought Paranoia talent or Insanity
 * of at least 40.
 */
using System.Linq;
using CharacterData.data.dto;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.ow.guardsman;

public sealed class VeteranOfManyLivesAdvance : SelfSavedEliteAdvance
{
    public VeteranOfManyLivesAdvance(IRequirementsDataSource requirementsDataSource) : base(
        EliteAdvanceType.VeteranOfManyLives, 500, requirementsDataSource)
    {
    }

    public sealed override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet resultsSet)
    {
        resultsSet ??= new EliteAdvanceChoiceResultsSet();
        
        // The aptitude array replaces any earlier value, whereas both talents and the modifier are
        // appended to the set's existing lists.
        resultsSet.MandatoryAptitudesData = new[]
        {
            new AptitudeBaseData(AptitudeType.Fieldcraft)
        };
        
        resultsSet.MandatoryTalentsData.Add(new TalentBaseData("Creative Killer", null, false, false));
        resultsSet.MandatoryTalentsData.Add(new TalentBaseData("Rapid Reaction", null, false, false));
        
        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(CharacteristicType.Intelligence, 5));
        
        return resultsSet;
    }

    public sealed override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.Fellowship] = 50,
                [CharacteristicType.Willpower] = 45
            }
        };

        checker.AddSimpleSkillRequirement(SkillType.Deceive, 2);
        // Forbidden Lore is keyed with no specialization and a third argument of true, then set
        // directly in SkillRequirements at level 1; the text shows this as Forbidden Lore (Any).
        checker.SkillRequirements[new SkillBaseData(SkillType.ForbiddenLore, null, true)] = 1;
        checker.AddTalentsRequirement(new[] { "Jaded", "Fearless" });

        // The checker runs first, so the Commander and Paranoia lookups only happen for characters
        // that already meet its thresholds.
        if (!checker.Check())
        {
            return false;
        }
        
        // The explicit cast throws InvalidCastException if the character does not implement this
        // interface; a Commander advance that is not Active does not count.
        if (((ICharacterWithReadableEliteAdvanceData<IEliteAdvanceData>)requirementsDataSource.Character).EliteAdvances
            .Any(a => a.Type == EliteAdvanceType.Commander && a.Active) == false)
        {
            return false;
        }
        
        var paranoia = requirementsDataSource.TalentAdapter.GetCharacterTalentByName("Paranoia");
        
        // A missing Paranoia talent gives null, which is not true, so the Insanity check decides:
        // 39 fails and 40 passes.
        return paranoia?.IsBought == true || requirementsDataSource.Character.Insanity >= 40;
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource) =>
        $"Instant Changes:\r\n- Gains Creative Killer and Rapid Reaction talents, the Fieldcraft Aptitude and +5 to Intelligence.\r\nAdditionally, the character gains access to a special set of talents.\r\n\r\nRequirements:\r\n{GetRequirementsText(requirementsDataSource)}";

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource) =>
        "500 XP, 50 Fellowship, 45 Willpower, Forbidden Lore (Any), Deceive +10, Jaded or Fearless, Paranoia or 40 Insanity, Commander speciality, died at least twice";
}
