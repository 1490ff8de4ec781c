/*
 * Describes the Lost Home World drawback. It is the one drawback here with mechanical data beyond
 * text: a speciality talent named Hatred and an Insanity-point roll. It also overrides the
 * additional text to describe that roll, while the rules text still goes to Bonus through the base
 * class.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class LostHomeWorldBuilder : DrawbackBuilderBase
{
    protected override  IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override  IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        return null;
    }

    protected override  IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        // Because of yield return, this is a lazy iterator. GetTalentLackingSpecialityByName runs
        // only when the sequence is enumerated, and runs again on each enumeration. The false
        // argument is passed through unchanged.
        yield return GetTalentLackingSpecialityByName("Hatred", false);
    }

    protected override  string GetDrawbackBonus()
    {
        return
            "Each time a Squad from this regiment requests replacement members (to replace lost Comrades), the Game Master rolls 1d10 instead of having the recruits come from the original core of the regiment.On a result of 3–4, the recruits come from the original survivors of the regiment, members of other Squads within the regiment who also lost members. On a result of 5–10, they come from another regiment that has recently suffered terrible losses and happens to be near enough for the Departmento Munitorum to group the two regiments together. On a result of 1–2, however, the Squad receives no reinforcements at all, and must soldier on until its members can put in another request for troop support.\nDepending on how many members of the original regiment remain, the Game Master can decide whether or not replacement Player Characters should be members of the original regiment or generate their characters from the other recruits.";
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // Gives an INSANITY points type with a D10X2 roll and 0 as the middle argument;
        // GetDrawbackAdditionalText describes this roll as 2d10 Insanity Points. Sealing this
        // override stops any subclass from replacing it.
        return new CreationPointsData(PointsChoiceType.INSANITY, 0, RollType.D10X2);
    }
    
    protected override  string GetStepName()
    {
        return "Lost Home World";
    }

    /// <summary>
    /// Replaces the base default of "None". This string ends up in the step's Additional field, and
    /// it should be kept in step with the roll type set in BuildCreationPointsData.
    /// </summary>
    protected override string GetDrawbackAdditionalText() => "You gain 2d10 Insanity Points";
}
