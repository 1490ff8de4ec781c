/*
 * Keeps a set of plans and relays their removal. AddPlan subscribes to the plan's own PlanRemoved
 * event before storing the plan and raising OnPlanAdded. When a plan fires PlanRemoved,
 * HandlePlanRemoved re-raises it as OnPlanRemoved. RemovePlan only unsubscribes and drops the
 * plan, without raising OnPlanRemoved.
 */
using System.Collections.Generic;
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.plan
{
    public sealed class PlanManager : IPlanManager
    {
        private readonly HashSet<IPlan> _plans = new HashSet<IPlan>();

        #region IPlanManager Members

        public IReadOnlyCollection<IPlan> Plans => _plans;

        public bool ShowPlansTab { get; } = true;

        public event HandlePlanAdded? OnPlanAdded;
        public event HandlePlanRemoved? OnPlanRemoved;

        public void AddPlan(IPlan plan)
        {
            plan.PlanRemoved += HandlePlanRemoved;
            _plans.Add(plan);
            OnPlanAdded?.Invoke(plan);
        }

        public void Clear()
        {
            foreach (var plan in _plans)
            {
                plan.PlanRemoved -= HandlePlanRemoved;
            }

            _plans.Clear();
            // Clear also detaches every subscriber of both events, so listeners must subscribe
            // again after clearing.
            OnPlanAdded = null;
            OnPlanRemoved = null;
        }

        public void RemovePlan(IPlan plan)
        {
            plan.PlanRemoved -= HandlePlanRemoved;
            _plans.Remove(plan);
        }

        #endregion

        public void HandlePlanRemoved(IPlan plan)
        {
            OnPlanRemoved?.Invoke(plan);
        }
    }
}
