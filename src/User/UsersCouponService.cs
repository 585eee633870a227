using Quanevio.Common.Service;
using Quanevio.Http;
using Quanevio.User;

namespace Quanevio.User
{
    /// <summary>
    /// Reads a user's coupon states for one site. Both calls are read-only GETs.
    /// </summary>
    public class UsersCouponService : AbstractService
    {
        private const string USER_COUPONS_URI = "/v1/{site}/users/{uuid}/coupons";
        /// <summary>
        /// The "all" endpoint returns a grouped CouponStatesDto rather than a flat list, so the two
        /// templates pair with different result types.
        /// </summary>
        private const string USER_ALL_COUPONS_URI = "/v1/{site}/users/{uuid}/coupons/all";

        internal UsersCouponService (HttpClient client) : base(client) { }

        /// <summary>
        /// Get a list of User Coupons, where they are currently participating, completed or notParticipating.
        /// </summary>
        /// <param name="siteUrl">Current site url (mandatory).</param>
        /// <param name="uuid">User uuid</param>
        /// <returns>List of CouponStateDto</returns>
        /// <exception cref="QuanevioException"></exception>
        public System.Collections.Generic.IList<Coupon.CouponStateDto> GetCoupons(string siteUrl, string uuid)
        {
            // Only site and uuid are filled in. Tag filtering and personalization keep their
            // option defaults.
            UserGetCouponsOptions options = new UserGetCouponsOptions()
            {
                SiteUrl = siteUrl,
                Uuid = uuid
            };
            return this.GetCoupons(options);
        }

        /// <summary>
        /// Get a list of User Coupons, where they are currently participating, completed or notParticipating.
        /// </summary>
        /// <param name="options">Option object.</param>
        /// <returns>List of CouponStateDto</returns>
        /// <exception cref="QuanevioException"></exception>
        public System.Collections.Generic.IList<Coupon.CouponStateDto> GetCoupons(UserGetCouponsOptions options)
        {
            return this.GetCoupons(options, new RequestOptions());
        }

        /// <summary>
        /// Get a list of User Coupons, where they are currently participating, completed or notParticipating.
        /// </summary>
        /// <param name="options">Option object.</param>
        /// <param name="requestOptions">Option object.</param>
        /// <returns>List of CouponStateDto</returns>
        /// <exception cref="QuanevioException"></exception>
        public System.Collections.Generic.IList<Coupon.CouponStateDto> GetCoupons(UserGetCouponsOptions options, RequestOptions requestOptions)
        {
            // Unlike the other list calls there is no page or count. The whole filtered set comes
            // back in one response.
            APIUrlBuilder builder = new APIUrlBuilder().SetUuidUrl(USER_COUPONS_URI, options.SiteUrl, options.Uuid)
                .tags(options.Tags)
                .tagsJoin(options.TagsJoin)
                .withPersonalization(options.WithPersonalization);

            return this.client.Request<System.Collections.Generic.List<Coupon.CouponStateDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Get all Coupons arranged by categories: current coupons where the user is participating, completed 
        /// and a complete list of all site coupons.
        /// </summary>
        /// <param name="siteUrl">Current site url (mandatory).</param>
        /// <param name="uuid">User uuid</param>
        /// <returns>CouponStatesDto</returns>
        /// <exception cref="QuanevioException"></exception>
        public Coupon.CouponStatesDto GetAllCoupons(string siteUrl, string uuid)
        {
            UserGetAllCouponsOptions options = new UserGetAllCouponsOptions()
            {
                SiteUrl = siteUrl,
                Uuid = uuid
            };
            return this.GetAllCoupons(options);
        }

        /// <summary>
        /// Get all Coupons arranged by categories: current coupons where the user is participating, completed 
        /// and a complete list of all site coupons.
        /// </summary>
        /// <param name="options">Option object.</param>
        /// <returns>CouponStatesDto</returns>
        /// <exception cref="QuanevioException"></exception>
        public Coupon.CouponStatesDto GetAllCoupons(UserGetAllCouponsOptions options)
        {
            return this.GetAllCoupons(options, new RequestOptions());
        }

        /// <summary>
        /// Get all Coupons arranged by categories: current coupons where the user is participating, completed 
        /// and a complete list of all site coupons.
        /// </summary>
        /// <param name="options">Option object.</param>
        /// <param name="requestOptions">Option object.</param>
        /// <returns>CouponStatesDto</returns>
        /// <exception cref="QuanevioException"></exception>
        public Coupon.CouponStatesDto GetAllCoupons(UserGetAllCouponsOptions options, RequestOptions requestOptions)
        {
            // Uses the same tag and personalization filters as GetCoupons. Only the path and the
            // shape of the result differ.
            APIUrlBuilder builder = new APIUrlBuilder().SetUuidUrl(USER_ALL_COUPONS_URI, options.SiteUrl, options.Uuid)
                .tags(options.Tags)
                .tagsJoin(options.TagsJoin)
                .withPersonalization(options.WithPersonalization);

            // Returns a single object holding the categories, not a list. Callers must not treat
            // it as enumerable.
            return this.client.Request<Coupon.CouponStatesDto>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }
    }
}
