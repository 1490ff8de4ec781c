/*
 * Supplies the Assault Marine speciality data through the same overrides as the Apothecary
 * builder, with the aptitudes rearranged. Here ASSAULT, KNOWLEDGE, PSYGENIC and SOCIAL are
 * granted, while FINESSE, SUPREME_GRIT and FIELD_MEDICAE move into the choice list. Both builders
 * cover the same seventeen aptitudes in total, thirteen to choose and four granted, with no
 * aptitude in both lists.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.deathwatchSpeciality;

internal class AssaultMarineBuilder : SpecialityBuilderBase
{
    protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
    {
        // One yielded array, so there is a single choice group holding thirteen aptitudes.
        yield return new AptitudeBaseData[]
        {
            new AptitudeBaseData(AptitudeType.LEADERSHIP),
            new AptitudeBaseData(AptitudeType.TACTICAL),
            new AptitudeBaseData(AptitudeType.FINESSE),
            new AptitudeBaseData(AptitudeType.DEFENCE),
            new AptitudeBaseData(AptitudeType.TECH_USE),
            new AptitudeBaseData(AptitudeType.INTEGRATION),
            new AptitudeBaseData(AptitudeType.MEDICAE),
            new AptitudeBaseData(AptitudeType.USE_PSYCHIC),
            new AptitudeBaseData(AptitudeType.FELLOWSHIP),
            new AptitudeBaseData(AptitudeType.SUPREME_GRIT),
            new AptitudeBaseData(AptitudeType.RIGHTEOUS_FURY),
            new AptitudeBaseData(AptitudeType.FIELD_MEDICAE),
            new AptitudeBaseData(AptitudeType.ACUTE_SENSES)
        };
    }
    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.ASSAULT);
        yield return new AptitudeBaseData(AptitudeType.KNOWLEDGE);
        yield return new AptitudeBaseData(AptitudeType.PSYGENIC);
        yield return new AptitudeBaseData(AptitudeType.SOCIAL);
    }
    /// <summary>
    /// The skill is found through CommonCreationStepBuilder by SkillType with a null second
    /// argument, as in the Apothecary builder.
    /// </summary>
    protected override IEnumerable<SkillBaseData> BuildForcedSkills() { yield return CommonCreationStepBuilder.GetSkillByType(SkillType.CA, null); }
    /// <summary>
    /// The talent is fetched by name from CommonCreationStepBuilder rather than constructed with
    /// new TalentBaseData, as the divinations do.
    /// </summary>
    protected override IEnumerable<TalentBaseData> BuildForcedTalents() { yield return CommonCreationStepBuilder.GetTalentByName("Swift Attack"); }
    protected override string GetSpecialityBonus()
    {
        // Kept as one paragraph, without the leading dash and line breaks used in the Apothecary
        // bonus text.
        return "Death from Above: When using jump pack, Assault Marine can make a Challenging (+0) Operate (Aeronautica) Test to add 20m to its range. Making a Charge using this ability adds Marine's AG bonus to the damage of first hit. In addition, if this ability was used to charge a Horde, that Horde suffers 1 Magnitude damage in addition to any other damage.";
    }

    protected override string GetStepName()
    {
        return "Assault Marine";
    }
}
