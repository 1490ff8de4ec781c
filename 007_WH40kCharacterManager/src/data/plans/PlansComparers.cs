/*
 * Orders plans in a chain: the cost comparer sorts by Xp, ties fall to priority, and remaining
 * ties to label text, while null plans sort before any plan.
 */
namespace WH40kCharacterManager.data.plans;

public sealed class PlansCostComparer : PlansPriorityComparer
{
	protected override int CompareNotNull(IPlan first, IPlan second)
	{
		if (first.Xp > second.Xp)
			return 1;

		if (first.Xp < second.Xp)
			return -1;

		return base.CompareNotNull(first, second);
	}
}

public class PlansNameComparer : IComparer<IPlan?>
{
	/// <summary>
	/// Two nulls compare equal, so subclasses only override CompareNotNull and never see null.
	/// </summary>
	public int Compare(IPlan? x, IPlan? y)
	{
		if (x is null)
		{
			return y is null
				? 0
				: -1;
		}

		if (y is null)
			return 1;

		return CompareNotNull(x, y);
	}

	protected virtual int CompareNotNull(IPlan first, IPlan second) => first.GetLabel().CompareTo(second.GetLabel());
}

public class PlansPriorityComparer : PlansNameComparer
{
	protected override int CompareNotNull(IPlan first, IPlan second)
	{
		if (first.Priority > second.Priority)
			return 1;

		if (first.Priority < second.Priority)
			return -1;

		return base.CompareNotNull(first, second);
	}
}
