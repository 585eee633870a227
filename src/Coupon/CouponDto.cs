using System.Collections.Generic;
using Quanevio.Common.Model;

namespace Quanevio.Coupon
{
    /// <summary>
    /// A coupon of the site, as read back.
    /// </summary>
    public class CouponDto : AggregateDto
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// A coupon and the user's state in it: participating, completed or notParticipating.
    /// </summary>
    public class CouponStateDto
    {
        public string State { get; set; }

        public CouponDto Coupon { get; set; }
    }

    /// <summary>
    /// A user's coupons grouped: those the user takes part in, those completed, and all the site's
    /// coupons.
    /// </summary>
    public class CouponStatesDto
    {
        public IList<CouponStateDto> Participating { get; set; }

        public IList<CouponStateDto> Completed { get; set; }

        public IList<CouponDto> Available { get; set; }
    }
}
