/*
 * Per-point-id figures for earned, redeemed, expired and balance, each kept as a string value in
 * its own map keyed by point id.
 */
using System.Collections.Generic;

namespace Quanevio.Analytics
{
	public class PointDataPoint
	{
		public PointDataPoint()
		{
		}

		public Dictionary<string, string> EarnedByPointId { get; set; }

		public Dictionary<string, string> RedeemedByPointId { get; set; }

		public Dictionary<string, string> ExpiredByPointId { get; set; }

		public Dictionary<string, string> BalanceByPointId { get; set; }
	}
}
