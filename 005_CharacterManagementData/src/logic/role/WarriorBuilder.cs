/*
 * Defines the warrior role for RoleBuilderBase: five combat-oriented aptitudes are forced, one
 * talent choice group holds two entries, and the role carries a Fate point bonus text and ten
 * keyword tags. With no aptitude choices, that hook returns null. Every sequence comes from an
 * iterator, so its lookups and allocations happen at enumeration time.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;


namespace CharacterManagementData.logic.role;

public sealed class WarriorBuilder : RoleBuilderBase
{
    protected override string GetStepName() => "Warrior";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
        => null;

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        // Both talents sit in one array, giving a single group of two entries.
        yield return
        [
            CommonCreationStepBuilder.GetTalentByName("Iron Jaw"),
            CommonCreationStepBuilder.GetTalentByName("Rapid Reload")
        ];
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        // Five aptitudes, yielded in a fixed order; "Offence" and "Defence" are enum members as
        // spelled here.
        yield return new AptitudeBaseData(AptitudeType.Combat);
        yield return new AptitudeBaseData(AptitudeType.Offence);
        yield return new AptitudeBaseData(AptitudeType.Ranged);
        yield return new AptitudeBaseData(AptitudeType.Defence);
        yield return new AptitudeBaseData(AptitudeType.Fieldcraft);
    }

    /// <summary>
    /// The text ties the bonus to Weapon Skill for melee and Ballistic Skill for ranged attacks; it
    /// is returned as a plain string, and nothing here applies it.
    /// </summary>
    protected override string GetBonus()
        => "In addition to the normal uses of Fate points, after making a successful attack test, but before determining hits, a Warrior character may spend a Fate point to substitute his Weapon Skill (for melee) or Ballistic Skill (for ranged) bonus for the degrees of success scored on the attack test.";

    protected override IEnumerable<string>? BuildTags()
    {
        // Ten lowercase tags; multiword entries such as "imperial guard" and "astra militarum" are
        // each one tag containing a space.
        yield return "fighter";
        yield return "soldier";
        yield return "military";
        yield return "mercenary";
        yield return "army";
        yield return "war";
        yield return "veteran";
        yield return "imperial guard";
        yield return "pdf";
        yield return "astra militarum";
    }
}
