/*
 * Supplies the fixed creation data for the Apothecary speciality by overriding the hooks of
 * SpecialityBuilderBase. It gives one group of thirteen aptitudes to choose from, four granted
 * aptitudes, one granted skill and no granted talents, plus the bonus text and step name. The
 * forced and choice aptitude lists share no value. Moving an aptitude between them means removing
 * it from one list and adding it to the other.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.deathwatchSpeciality;
internal class ApothecaryBuilder : SpecialityBuilderBase
{
    /// <summary>
    /// This iterator yields a single array, so there is exactly one choice group of thirteen
    /// aptitudes. Each enumeration builds fresh AptitudeBaseData objects.
    /// </summary>
    protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes() { yield return new AptitudeBaseData[] {
        new AptitudeBaseData(AptitudeType.LEADERSHIP),
        new AptitudeBaseData(AptitudeType.PSYGENIC),
        new AptitudeBaseData(AptitudeType.TACTICAL),
        new AptitudeBaseData(AptitudeType.KNOWLEDGE),
        new AptitudeBaseData(AptitudeType.DEFENCE),
        new AptitudeBaseData(AptitudeType.TECH_USE),
        new AptitudeBaseData(AptitudeType.INTEGRATION),
        new AptitudeBaseData(AptitudeType.SOCIAL),
        new AptitudeBaseData(AptitudeType.MEDICAE),
        new AptitudeBaseData(AptitudeType.USE_PSYCHIC),
        new AptitudeBaseData(AptitudeType.FELLOWSHIP),
        new AptitudeBaseData(AptitudeType.RIGHTEOUS_FURY),
        new AptitudeBaseData(AptitudeType.ACUTE_SENSES)
    }; }
    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() { yield return new AptitudeBaseData(AptitudeType.ASSAULT);
        yield return new AptitudeBaseData(AptitudeType.FINESSE);
        yield return new AptitudeBaseData(AptitudeType.SUPREME_GRIT);
        yield return new AptitudeBaseData(AptitudeType.FIELD_MEDICAE); }
    /// <summary>
    /// The skill is looked up from CommonCreationStepBuilder by its SkillType, passing null as the
    /// second argument.
    /// </summary>
    protected override IEnumerable<SkillBaseData> BuildForcedSkills() { yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SLC, null); }
    /// <summary>
    /// This is not an iterator method, so callers receive null here rather than an empty sequence,
    /// unlike the other three Build methods in this class.
    /// </summary>
    protected override IEnumerable<TalentBaseData> BuildForcedTalents() { return null; }
    /// <summary>
    /// The two bonus entries each begin with a dash and are separated by a carriage return and line
    /// feed.
    /// </summary>
    protected override string GetSpecialityBonus() { return "- Guardian of Purity: Space Marines in a Kill-team that includes the Apothecary reduce all Corruption Points they suffer by 2 (to a minimum of 1), as long as the Apothecary has access to his narthecium.\r\n- Prime Helix: Restore an additional 1d5 wounds when giving First Aid to Space Marines when using the narthecium."; }
    protected override string GetStepName() { return "Apothecary"; }
}
