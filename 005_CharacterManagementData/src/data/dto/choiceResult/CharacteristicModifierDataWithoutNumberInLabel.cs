/*
 * Label shows only the sign and the name, e.g. Value 5 gives "+ Name".
 */
using CharacterData.data.enums;

namespace CharacterManagementData.data.dto.choiceResult;

public sealed class CharacteristicModifierDataWithoutNumberInLabel(CharacteristicType type, int value)
    : CharacteristicModifierData(type, value)
{
    public override string Label => $"{(Value > 0 ? @"+" : @"-")} {Name}";
}
