/*
 * Nullable user counters: the total, users created and deleted, and member totals, joins and
 * leaves.
 */
namespace Quanevio.Analytics
{
	public class UserDataPoint
	{
		public UserDataPoint()
		{
		}

		public long? Total { get; set; }

		public long? Created { get; set; }

		public long? Deleted { get; set; }

		public long? TotalMembers { get; set; }

		public long? MemberJoined { get; set; }

		public long? MemberLeft { get; set; }
	}
}
