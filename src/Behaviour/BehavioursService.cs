using System.Collections.Generic;
using Quanevio.Common.Service;
using Quanevio.Http;

namespace Quanevio.Behaviour
{
    /// <summary>
    /// Read-only access to the behaviours available on the site.
    /// </summary>
    public class BehavioursService : AbstractService
    {
        private const string BEHAVIOURS_SITE_URI = "/v1/{site}/behaviours";

        public BehavioursService(HttpClient client) : base(client)
        {
        }

        /// <summary>
        /// A new RequestOptions is made for every call, so calls share no request state.
        /// </summary>
        public IList<BehaviourDto> GetBehaviours(string siteUrl)
        {
            return GetBehaviours(siteUrl, new RequestOptions());
        }

        public IList<BehaviourDto> GetBehaviours(string siteUrl, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetSiteUrl(BEHAVIOURS_SITE_URI, siteUrl);
            // The JSON is read as a List and returned as an IList. No paging options are sent, so
            // the whole response is one list.
            return client.Request<List<BehaviourDto>>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }
    }
}
