/*
 * Holds nullable counters for activity analytics, one per kind of activity event, with a Total
 * alongside them.
 */
namespace Quanevio.Analytics
{
	public class ActivityDataPoint
	{
		public ActivityDataPoint()
		{
		}

		/// <summary>
		/// A counter that is left unset stays null rather than 0, because every counter is a
		/// nullable long.
		/// </summary>
		public long? Total { get; set; }

		public long? Gifts { get; set; }

		public long? KPIs { get; set; }

		public long? BountiesStarted { get; set; }

		public long? BountiesAwarded { get; set; }

		public long? BountiesCancelled { get; set; }

		public long? PointIncrement { get; set; }

		public long? PointSet { get; set; }

		public long? PointRedeem { get; set; }

		public long? PointRefund { get; set; }

		public long? CouponBuy { get; set; }

		public long? CouponRedeem { get; set; }

		public long? CouponRefund { get; set; }

		public long? Behaviours { get; set; }
	}
}
