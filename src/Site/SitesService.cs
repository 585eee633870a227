using Quanevio.Common.Service;
using Quanevio.Http;

namespace Quanevio.Site
{
    /// <summary>
    /// Read-only access to the site information.
    /// </summary>
    public class SitesService : AbstractService
    {
        /// <summary>
        /// Here the site URL comes after /sites, not straight after /v1 as in the other services.
        /// </summary>
        private const string SITES_SITE_URI = "/v1/sites/{site}";

        public SitesService(HttpClient client) : base(client)
        {
        }

        public SiteDto Get(string siteUrl)
        {
            return Get(siteUrl, new RequestOptions());
        }

        public SiteDto Get(string siteUrl, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetSiteUrl(SITES_SITE_URI, siteUrl);
            // Returns a single SiteDto, not a list.
            return client.Request<SiteDto>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }
    }
}
