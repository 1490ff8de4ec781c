/*
 * Defines the Regimental Rivalry drawback: a name, rules text, and one speciality talent, Hatred.
 * The choice and forced talents stay null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class RegimentalRivalryBuilder : DrawbackBuilderBase
{
    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

    /// <summary>
    /// Looks Hatred up by name through CommonCreationStepBuilder with isBase false; TraitorsBuilder
    /// passes true for Peer.
    /// </summary>
    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentLackingSpecialityByName("Hatred", isBase: false);
    }

    protected override string? GetDrawbackBonus() => @"Regimental rivals take any opportunity to undermine or sabotage one another, stealing supplies, tampering with orders, duelling, spreading lies, and framing opponents for crimes.";

    protected override string GetStepName() => @"Regimental Rivalry";
}
