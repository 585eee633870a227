using System.Collections.Generic;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Coupon
{
    /// <summary>
    /// The coupon code kinds; each has a fixed type, which is recorded as set so it is always sent.
    /// </summary>
    public class SingleCouponCodeDto : CouponCodeDto
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public SingleCouponCodeDto()
        {
            InitialisedFields.Add("type");
        }

        public string Type
        {
            get { return "single"; }
        }
    }

    public class MultipleCouponCodeDto : CouponCodeDto
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public MultipleCouponCodeDto()
        {
            InitialisedFields.Add("type");
        }

        public string Type
        {
            get { return "multiple"; }
        }
    }
}
