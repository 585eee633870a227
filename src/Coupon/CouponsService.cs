using System.Collections.Generic;
using Quanevio.Common.Service;
using Quanevio.Http;

namespace Quanevio.Coupon
{
    /// <summary>
    /// Reads the coupons of the site.
    /// </summary>
    public class CouponsService : AbstractService
    {
        private const string COUPONS_SITE_URI = "/v1/{site}/coupons";

        public CouponsService(HttpClient client) : base(client)
        {
        }

        public IList<CouponDto> GetCoupons(string siteUrl)
        {
            // Uses default request options; the overload below builds the request.
            return GetCoupons(siteUrl, new RequestOptions());
        }

        public IList<CouponDto> GetCoupons(string siteUrl, RequestOptions requestOptions)
        {
            // The site URL fills the {site} part of the template.
            var url = new APIUrlBuilder().SetSiteUrl(COUPONS_SITE_URI, siteUrl);
            return client.Request<List<CouponDto>>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }
    }
}
