/*
 * Adds planning to a characteristic DTO: it holds a list of characteristic plans and a handler
 * that those plans are registered with. Plans built from stored entities get a back-reference to
 * this instance. Setting UpdateHandler disposes the previous handler and registers every plan
 * currently in the list, so the plans must be loaded before the handler is assigned. Equality adds
 * an ordered comparison of plans to the base comparison, and Clone copies the value fields and a
 * clone of each plan.
 */
using CharacterData.data.entities.plan;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.characteristic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.data.dto;

public sealed class ExtendedCharacterCharacteristic
    : CharacterManagementData.data.dto.characteristic.ExtendedCharacterCharacteristic,
        IDtoWithNameAndPlans<CharacteristicPlan>, IEquatable<ExtendedCharacterCharacteristic>
{
    public List<CharacteristicPlan> Plans { get; } = new();

    private ICharacteristicPlanEventHandler? _updateHandler;

    public ExtendedCharacterCharacteristic(ExtendedCharacterCharacteristic original, int value)
        : base(original, value)
    {
    }
    /// <summary>
    /// Replaces the initialised empty list with one plan per entity, each linked back to this
    /// instance after the base constructor has run.
    /// </summary>
    public ExtendedCharacterCharacteristic(StandaloneCharacteristicWithAptitudes characteristic,
        IReadOnlyCollection<CharacteristicPlanEntity> plans, int value)
        : base(characteristic, value)
        => Plans = plans
            .Select(p => new CharacteristicPlan(p, this))
            .ToList();
    [JsonConstructor]
    public ExtendedCharacterCharacteristic(StandaloneCharacteristicWithAptitudes original, int value)
        : base(original, value)
    {
    }

    [JsonIgnore]
    public ICharacteristicPlanEventHandler UpdateHandler
    {
        // Reading the handler before it has been assigned throws instead of returning null.
        get => _updateHandler ?? throw new InvalidOperationException("_updateHandler should be set up");
        set
        {
            // The old handler is disposed before the new one takes over, so at most one handler
            // holds these plans.
            _updateHandler?.Dispose();
            _updateHandler = value;
            // Only plans already in the list are registered here, so plans added later are not
            // registered by this setter.
            foreach (CharacteristicPlan plan in Plans)
            {
                _updateHandler.RegisterPlan(plan);
            }
        }
    }

    public bool Equals(ExtendedCharacterCharacteristic other)
        => base.Equals(other) && Plans.SequenceEqual(other.Plans);

    public override bool Equals(object obj)
        => ReferenceEquals(this, obj) || Equals(obj as ExtendedCharacterCharacteristic);

    public override object Clone()
    {
        ExtendedCharacterCharacteristic result = new(this, Value)
        {
            HowManyUpdates = HowManyUpdates,
            MinimumValue = MinimumValue,
            EliteBonus = EliteBonus,
        };
        // Each plan is cloned, so the copy does not share plan objects with this instance.
        result.Plans.AddRange(Plans.Select(p => (p.Clone() as CharacteristicPlan)!));
        return result;
    }

    /// <summary>
    /// Exposes the base IsBought through the plan interface.
    /// </summary>
    bool IDtoWithNameAndPlans<CharacteristicPlan>.IsBought => base.IsBought;
}
