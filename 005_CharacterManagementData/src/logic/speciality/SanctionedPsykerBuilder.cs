/*
 * Defines the Sanctioned Psyker speciality as overrides that the base builder collects into one
 * creation step. It gives +5 Willpower, one choice between Las and Solid Projectile Weapon
 * Training, and six forced aptitudes. It also adds four forced skills, Hearing and Low-Tech
 * talents, a wounds modifier of 8 and one XP cost of 300. The skill-choice and speciality-talent
 * hooks return null.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.speciality;

internal class SanctionedPsykerBuilder : SpecialityBuilderBase
{
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.WILLPOWER, 5);
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return null;
    }

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        // A single group holding two alternatives; the same pair appears as a talent group in
        // every other shown builder except the Weapon Specialist.
        yield return [
            GetTalentByName("Weapon Training", "Las"),
            GetTalentByName("Weapon Training", "Solid Projectile")
        ];
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.INTELLIGENCE);
        yield return new AptitudeBaseData(AptitudeType.KNOWLEDGE);
        yield return new AptitudeBaseData(AptitudeType.PERCEPTION);
        yield return new AptitudeBaseData(AptitudeType.PSYKER);
        yield return new AptitudeBaseData(AptitudeType.STRENGTH);
        yield return new AptitudeBaseData(AptitudeType.WILLPOWER);
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        // Lore skills pass their speciality as the second argument; Psyniscience takes none.
        yield return GetSkillByType(SkillType.COMMON_LORE, "Adeptus Astra Telepathica");
        yield return GetSkillByType(SkillType.FORBIDDEN_LORE, "Psykers");
        yield return GetSkillByType(SkillType.PSYNISCIENCE);
        yield return GetSkillByType(SkillType.SCHOLASTIC_LORE, "Cryptology");
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        yield return GetTalentByName("Heightened Senses", "Hearing");
        yield return GetTalentByName("Weapon Training", "Low-Tech");
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        return null;
    }

    protected override void BuildWoundsModifier()
    {
        // Writes straight to the step under construction. The base class calls this from
        // BuildCustomStepParts before it sets FateModifier.
        _stepToBuild.WoundsModifier = 8;
    }

    protected override int[]? BuildXpCosts()
    {
        // A one-entry array. The Sergeant and Weapon Specialist return null here instead.
        return [300];
    }

    protected override string GetStepName()
    {
        return "Sanctioned Psyker";
    }
}
