/*
 * One point type's totals for a user; the amounts are kept as strings as received, not as numbers.
 */
using Quanevio.Point;

namespace Quanevio.User
{
    public class UserPointsDto
    {
        public string PointId { get; set; }

        public string GrandTotal { get; set; }

        public string Spent { get; set; }

        public string Expired { get; set; }

        public string Balance { get; set; }

        public PointDto Point { get; set; }
    }
}
