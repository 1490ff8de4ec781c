/*
 * Defines the Radical Secutor elite advance: it supplies the fixed gains for taking it, decides
 * whether a character qualifies, and builds the text shown to the player.
 * ApplySpecificChoiceChanges fills a choice-results set. CheckRequirementsWithoutXp first runs the
 * shared requirements checker, then uses direct adapter lookups for the either-or conditions.
 * GetDescription embeds GetRequirementsText, so both show the same requirement wording.
 */
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class RadicalSecutorAdvance : SelfSavedEliteAdvance
{
    /// <summary>
    /// Passes 500 to the base, the same amount the requirements text lists as XP.
    /// </summary>
    public RadicalSecutorAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.RadicalSecutor, 500, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet? resultsSet)
    {
        // A null set is replaced by a new one, so callers can pass null or an existing set. The
        // aptitude, skill and talent lists below are replaced outright, while the Strength
        // modifier is appended to whatever modifiers the set already holds.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();
        
        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Toughness)];
        resultsSet.MandatorySkillsData = new List<SkillBaseData>()
        {
            EliteAdvance.CreateSkillData(SkillType.Athletics),
            EliteAdvance.CreateSkillData(SkillType.Intimidate)
        };
        resultsSet.MandatoryTalentsData = new List<TalentBaseData>()
        {
            new ("Hardy")
        };
        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(CharacteristicType.Strength, 5));

        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        // Background, minimum characteristics and talents go through the shared checker. The
        // remaining requirements are pairs where either side is enough, so they are tested by hand
        // once the checker passes.
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CreationStepRequirements =
            {
                [CreationStage.Background] = "Adeptus Mechanicus"
            },
            CharacteristicRequirements =
            {
                [CharacteristicType.Strength] = 40,
                [CharacteristicType.Toughness] = 40,
                [CharacteristicType.Intelligence] = 40
            }
        };
        checker.AddTalentsRequirement(["Cybernetic Boost", "Weapon-Tech"]);

        if (!checker.Check())
            return false;

        var weaponSkill = requirementsDataSource.CharacteristicAdapter.GetCharacterCharacteristicByType(CharacteristicType.WeaponSkill);
        var ballisticSkill = requirementsDataSource.CharacteristicAdapter.GetCharacterCharacteristicByType(CharacteristicType.BallisticSkill);
        // Fails only when both are under 50, so Weapon Skill 45 with Ballistic Skill 55 still
        // qualifies.
        if (weaponSkill.Value < 50 && ballisticSkill.Value < 50)
            return false;

        var armourer = requirementsDataSource.SkillAdapter.GetCharacterSkillByName("Trade", "Armourer");
        var techUse = requirementsDataSource.SkillAdapter.GetCharacterSkillByName("Tech-Use");
        // A missing skill fails its pattern just like a low rank does. Armourer rank 1 with
        // Tech-Use rank 3 passes, while rank 1 in both fails.
        if (armourer is not { Rank: >= 2 } && techUse is not { Rank: >= 3 })
            return false;
        
        var weaponTrainings = requirementsDataSource.TalentAdapter.GetCharacterTalentsFromSpecialityGroup("Weapon Training");
        var weaponIntuition = requirementsDataSource.TalentAdapter.GetCharacterTalentByName("Weapon Intuition");
        // Counts only bought Weapon Training specialities: three bought without Weapon Intuition
        // fails, and four passes either way.
        if (weaponTrainings.Count(t => t.IsBought) < 4 && weaponIntuition is not { IsBought: true })
            return false;

        var commonLore = requirementsDataSource.SkillAdapter.GetCharacterSkillByName("Common Lore", "Adeptus Mechanicus");
        var forbiddenLore = requirementsDataSource.SkillAdapter.GetCharacterSkillByName("Forbidden Lore", "Adeptus Mechanicus");
        // Forbidden Lore needs any rank from 1 up, while Common Lore needs at least rank 2.
        return forbiddenLore is { Rank: >= 1 } || commonLore is { Rank: >= 2 };
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return $"""
        Instant Changes:
        - Gains +5 Strength, Hardy talent, Athletics and Intimidate skills and Toughness aptitude.
        Additionally, a Radical Secutor character gains access to a special set of talents.

        Requirements:
        {GetRequirementsText(requirementsDataSource)}
        """;
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return
            "500 XP, Adeptus Mechanicus Background, Weapon Skill 50 or Ballistic Skill 50, Strength 40, Toughness 40, Intelligence 40, "
            + "Common Lore (Adeptus Mechanicus) +10 of Forbidden Lore (Adeptus Mechanicus), Trade (Armourer) +10 or Tech-Use +20, "
            + "Weapon Training x4 or Weapon Intuition, Cybernetic Boost or Weapon-Tech";
    }
}
