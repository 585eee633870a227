using Quanevio.Common.Service;
using Quanevio.Http;

namespace Quanevio.Analytics
{
    /// <summary>
    /// Reads the site's analytics reports.
    /// </summary>
    public class AnalyticsService : AbstractService
    {
        /// <summary>
        /// {site} is the placeholder that SetSiteUrl fills with the site URL given by the caller.
        /// </summary>
        private const string ANALYTICS_SITE_URI = "/v1/{site}/analytics";

        public AnalyticsService(HttpClient client) : base(client)
        {
        }

        public AnalyticsDto GetAnalytics(string siteUrl)
        {
            // Only SiteUrl is set, so page, count, data type, report type, dates and tag are left
            // at their defaults.
            return GetAnalytics(new AnalyticsGetListOptions { SiteUrl = siteUrl });
        }

        public AnalyticsDto GetAnalytics(AnalyticsGetListOptions options)
        {
            return GetAnalytics(options, new RequestOptions());
        }

        public AnalyticsDto GetAnalytics(AnalyticsGetListOptions options, RequestOptions requestOptions)
        {
            // options is not null-checked first, so a null options throws NullReferenceException
            // when SiteUrl is read.
            var url = new APIUrlBuilder().SetSiteUrl(ANALYTICS_SITE_URI, options.SiteUrl)
                .page(options.Page)
                .count(options.Count)
                .dataType(options.DataType)
                .reportType(options.ReportType)
                .startDate(options.StartDate)
                .endDate(options.EndDate)
                .tag(options.Tag);
            return client.Request<AnalyticsDto>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }
    }
}
