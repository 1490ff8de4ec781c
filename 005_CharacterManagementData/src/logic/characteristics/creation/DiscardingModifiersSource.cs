/*
 * Tells the discarding roll generator which modifiers apply to a given characteristic, reading
 * them from the RACIAL_SKILLS and MODIFIERS stage outputs in the creation steps storage.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics.random;
using CharacterManagementData.logic.creation.step;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CharacterManagementData.logic.characteristics.creation;

public sealed class DiscardingModifiersSource : IDiscardingModifiersSource
{
    private readonly ICreationStepsStorage _creationStepsStorage;

    public DiscardingModifiersSource(ICreationStepsStorage creationStepsStorage)
    {
        _creationStepsStorage = creationStepsStorage;
    }

    public IEnumerable<CharacteristicModifierData> GetModifiersForCharacteristic(CharacteristicType characteristicType)
    {
        // Both stage outputs are read on every call, so changes made to those stages before
        // rolling are picked up.
        var racialModifiers =
            _creationStepsStorage.GetStandardCreationStageOutput(CreationStage.RACIAL_SKILLS).CharacteristicModifiers;
        var normalModifiers = _creationStepsStorage.GetStandardCreationStageOutput(CreationStage.MODIFIERS).CharacteristicModifiers;

        // The result is filtered lazily; an empty sequence means this characteristic is rolled
        // without discarding.
        return racialModifiers
            .Concat(normalModifiers)
            .Where(data => data.Type == characteristicType);
    }
}
