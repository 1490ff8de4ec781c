/*
 * Builds the two ways the creation dialog can end and hands each strategy the same notifier, so
 * both endings report through one channel.
 */
using CharacterManagementData.data.dto.character;
using WH40kCharacterManager.logic.creation.end;

namespace WH40kCharacterManager.gui.characterCreation.end;

public sealed class EndCharacterCreationStrategyFactory : IEndCharacterCreationStrategyFactory
{
    private readonly IEndCharacterCreationEventNotifier _notifier;

    public EndCharacterCreationStrategyFactory(IEndCharacterCreationEventNotifier notifier) => _notifier = notifier;

    public IEndCharacterCreationStrategy GetAbandonCreationStrategy() => new AbandonCreationStrategy(_notifier);

    /// <summary>
    /// The character is fixed when this strategy is made, not when the dialog closes.
    /// </summary>
    public IEndCharacterCreationStrategy GetFinishCreationStrategy(CreatedCharacter character) =>
        new FinishCreationStrategy(_notifier, character);
}
