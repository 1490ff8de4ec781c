/*
 * Common base for requirement classes, carrying the read-only Choice value that every requirement
 * type inherits.
 */
using System.ComponentModel;

namespace CharacterManagementData.data.powerRequirements
{
    public abstract class RequirementBase
    {

        [ReadOnly(true)] public int Choice { get; private init; }
    }
}
