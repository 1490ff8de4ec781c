/*
 * Defines the Xeno Hybris Assassin elite advance, which costs 500 XP and follows the same pattern
 * as the other elite advances. Its requirement check runs in two stages. First the checker tests
 * characteristics, Stealth and two talent pairs. Only if that passes does it read Awareness and
 * Survival ranks directly from the skill adapter, and either one is enough.
 */
using CharacterManagementData.data;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class XenoHybrisAssassinAdvance : SelfSavedEliteAdvance
{
    public XenoHybrisAssassinAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.XenoHybrisAssassin, 500, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet? resultsSet)
    {
        // A null set gets a new instance; otherwise the caller's set is changed and returned.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        resultsSet.MandatoryAptitudesData = new[] { new AptitudeBaseData(AptitudeType.Willpower) };
        resultsSet.MandatorySkillsData = [EliteAdvance.CreateSkillData(SkillType.Interrogation, null)];
        // Tireless is added with a null second argument and both flags false.
        resultsSet.MandatoryTalentsData = [new TalentBaseData("Tireless", null, false, false)];
        // The Willpower bonus is appended with Add, while the aptitude, skill, talent and
        // speciality lists above are replaced outright.
        resultsSet.MandatoryCharacteristicsModifiers.Add(
            new CharacteristicModifierData(CharacteristicType.Willpower, 5));
        resultsSet.SpecialitySkillsData = [EliteAdvance.CreateSkillData(SkillType.ForbiddenLore, null)];

        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource);
        // Each indexer assignment sets a minimum of 50 for that characteristic.
        checker.CharacteristicRequirements[CharacteristicType.BallisticSkill] = 50;
        checker.CharacteristicRequirements[CharacteristicType.Perception] = 50;
        checker.CharacteristicRequirements[CharacteristicType.Agility] = 50;
        // Rank 3 is what the requirements text shows as "+20".
        checker.AddSimpleSkillRequirement(SkillType.Stealth, 3);
        // The requirements text presents each pair of talent names as alternatives, as in
        // "Killer's Eye or Overkill".
        checker.AddTalentsRequirement("Killer's Eye", "Overkill");
        checker.AddTalentsRequirement("Take Them Alive", "Weapon Intuition");
        var checkWithoutXp = checker.Check();
        // Returning early skips the skill lookups when the checker already fails.
        if (!checkWithoutXp)
        {
            return false;
        }

        var awarenessSkill = requirementsDataSource.SkillAdapter.GetCharacterSkillByName("Awareness");
        var survivalSkill = requirementsDataSource.SkillAdapter.GetCharacterSkillByName("Survival");
        // A skill that is not found yields null, and null >= 3 is false. For example, Awareness
        // rank 2 with Survival rank 3 returns true, while both skills missing returns false.
        return awarenessSkill?.Rank >= 3 || survivalSkill?.Rank >= 3;
    }

    protected override string GetDescription(
        IRequirementsDataSource requirementsDataSource) => $@"Instant Changes:
- Gains +5 Willpower, Tireless talent, Forbidden Lore (Chosen Xeno race) and Interrogation skills
and Knowledge aptitude.
Additionally, a Xeno Hybris Assassin character gains access to a special set of talents.

Requirements:
{GetRequirementsText(requirementsDataSource)}";

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
        => "500 XP, Ballistic Skill 50, Perception 50, Agility 50, Stealth +20, Awareness +20 or Survival +20, Killer's Eye or Overkill, Take Them Alive or Weapon Intuition";
}
