using System.Collections.Generic;
using Quanevio.Common.Service;
using Quanevio.Http;

namespace Quanevio.Language
{
    /// <summary>
    /// Read-only access to the languages available on the site.
    /// </summary>
    public class LanguagesService : AbstractService
    {
        private const string LANGUAGES_SITE_URI = "/v1/{site}/languages";

        public LanguagesService(HttpClient client) : base(client)
        {
        }

        public IList<LanguageDto> GetLanguages(string siteUrl)
        {
            // Uses default request options; the overload below builds the request.
            return GetLanguages(siteUrl, new RequestOptions());
        }

        public IList<LanguageDto> GetLanguages(string siteUrl, RequestOptions requestOptions)
        {
            // The site URL fills the {site} part of the template.
            var url = new APIUrlBuilder().SetSiteUrl(LANGUAGES_SITE_URI, siteUrl);
            return client.Request<List<LanguageDto>>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }
    }
}
