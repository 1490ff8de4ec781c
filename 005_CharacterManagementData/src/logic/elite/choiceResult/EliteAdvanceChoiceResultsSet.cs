/*
 * Holds what an elite advance grants and what it leaves to choose; MandatoryAptitudesData and
 * DiscardOldAptitudes are the IAptitudesToHandle pair that HandleMandatoryAptitudesAsync reads to
 * clear and add aptitudes. Every list starts empty, so advances can append to it, as they do with
 * the Intelligence modifiers, without creating it first.
 */
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.elite.choiceResult;

/// <summary>
/// Everything taking an elite advance gives the character: what it grants outright and what is left to choose.
/// </summary>
public sealed class EliteAdvanceChoiceResultsSet : ChoiceResultsChoicesOnlySet, IAptitudesToHandle
{
    /// <summary>
    /// Null until set; the three nullable properties stay null when an advance does not set them.
    /// </summary>
    public EliteAdvanceData? EliteAdvanceData { get; set; }

    public EliteAdvanceType? TriggeredEliteAdvance { get; set; }

    public EliteAdvanceType? DeactivatedEliteAdvance { get; set; }

    public bool BumpXpThresholds { get; set; }

    public IList<AptitudeBaseData> MandatoryAptitudesData { get; set; } = [];

    public bool DiscardOldAptitudes { get; set; }

    public IList<SkillBaseData> MandatorySkillsData { get; set; } = [];

    public IList<TalentBaseData> MandatoryTalentsData { get; set; } = [];

    public IList<TraitBaseData> TraitsData { get; set; } = [];

    public IList<string> PowersData { get; set; } = [];

    public IList<CharacteristicModifierData> MandatoryCharacteristicsModifiers { get; set; } = [];

    public IList<CharacteristicModifierData> ForcedCharacteristicMinimumValues { get; set; } = [];

    public int Corruption { get; set; }
}
