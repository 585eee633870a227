/*
 * One user's balance for one point, as listed by GetPointWallets. All amounts are kept as strings,
 * so no numeric parsing happens here.
 */
using Quanevio.Common.Model;

namespace Quanevio.Point
{
    public class PointWalletDto
    {
        public string UserId { get; set; }
        public string PointId { get; set; }
        public string GrandTotal { get; set; }
        public string Spent { get; set; }
        public string Expired { get; set; }
        public string Balance { get; set; }
        public PointSummaryDto Summary { get; set; }
    }
}
