using System.Collections.Generic;
using Quanevio.Common.Service;
using Quanevio.Http;

namespace Quanevio.Reward
{
    /// <summary>
    /// Reads the rewards of the site.
    /// </summary>
    public class RewardsService : AbstractService
    {
        private const string REWARDS_SITE_URI = "/v1/{site}/rewards";

        public RewardsService(HttpClient client) : base(client)
        {
        }

        public IList<RewardDto> GetRewards(string siteUrl)
        {
            // Uses default request options; the overload below builds the request.
            return GetRewards(siteUrl, new RequestOptions());
        }

        public IList<RewardDto> GetRewards(string siteUrl, RequestOptions requestOptions)
        {
            // The site URL fills the {site} part of the template.
            var url = new APIUrlBuilder().SetSiteUrl(REWARDS_SITE_URI, siteUrl);
            return client.Request<List<RewardDto>>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }
    }
}
