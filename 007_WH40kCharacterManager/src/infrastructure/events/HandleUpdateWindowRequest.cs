/*
 * Parameterless callback signature shared by four events of
 * ICharacterDependentComponentsUpdateEventPublisher.
 */
namespace WH40kCharacterManager.infrastructure.events;

public delegate void HandleUpdateCharacterDependentComponentsRequest();
