/*
 * Defines the Primitive regimental drawback with its name and rules text. No talents are supplied
 * in any of the three talent slots.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class PrimitiveBuilder : DrawbackBuilderBase
{
    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents() => null;

    /// <summary>
    /// The verbatim string keeps its two embedded line breaks, giving three paragraphs. None of the
    /// −5 and −20 penalties or the vehicle restriction is expressed by any value this class
    /// returns.
    /// </summary>
    protected override string? GetDrawbackBonus() => @"No matter how long they fight in the Imperial Guard, the warriors of this regiment just cannot overcome their primitive ways and adapt to the advanced weaponry of the Imperial Guard.Characters from this regiment suffer a –5 penalty to Ballistic Skill and Weapon Skill Tests when using any weapon that is not from the Low-Tech weapons group, even if they possess the proper Talent to wield the weapon.
Due to flagrant misuse or neglect of whatever equipment it issues them, the Departmento Munitorum is loathe to assign any but the bare minimum of gear to this regiment. All Logistics Tests other than those made to obtain Low-Tech weapons suffer a –20 penalty.
This Drawback cannot be taken by Mechanised Infantry, Armoured Regiments, or any other Regiment that includes a vehicle in its Standard Regimental Kit.";

    protected override string GetStepName() => @"Primitive";
}
