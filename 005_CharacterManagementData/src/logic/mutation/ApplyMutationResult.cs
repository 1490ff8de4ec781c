using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.mutation;

/// <summary>
/// Whether a mutation changed the character, and the choices its elite advances still ask for.
/// </summary>
public sealed class ApplyMutationResult(bool anyEffectApplied, IReadOnlyList<ChoiceResultsChoicesOnlySet?>? choicesToMake = null)
{
    public bool AnyEffectApplied { get; } = anyEffectApplied;

    public IReadOnlyList<ChoiceResultsChoicesOnlySet?> ChoicesToMake { get; } = choicesToMake ?? [];
}
