using Quanevio.Common.Service;
using Quanevio.Http;
using Quanevio.Kpi;

namespace Quanevio.User
{
    /// <summary>
    /// Reads KPI states for a user. It is one read-only GET with optional paging, tag and period
    /// filters.
    /// </summary>
    public class UsersKpiService : AbstractService
    {
        private const string USER_KPIS_URI = "/v1/{site}/users/{uuid}/kpis";

        internal UsersKpiService (HttpClient client) : base(client) { }

        /// <summary>
        /// Get all kpis and their status for a user.
        /// </summary>
        /// <param name="siteUrl">Mandatory site url.</param>
        /// <param name="uuid">Mandatory user id.</param>
        /// <returns>All kpis and their status for the user</returns>
        public System.Collections.Generic.IList<KpiStateDto> GetKpis(string siteUrl, string uuid)
        {
            // Period and year are left unset here, so the server's default time window applies.
            UserGetKpisOptions options = new UserGetKpisOptions()
            {
                SiteUrl = siteUrl,
                Uuid = uuid
            };

            return this.GetKpis(options);
        }

        /// <summary>
        /// Get all kpis and their status for a user.
        /// </summary>
        /// <returns>All kpis and their status for the user</returns>
        public System.Collections.Generic.IList<KpiStateDto> GetKpis(UserGetKpisOptions options)
        {
            return this.GetKpis(options, new RequestOptions());
        }

        /// <summary>
        /// Get all kpis and their status for a user.
        /// </summary>
        /// <returns>All kpis and their status for the user</returns>
        public System.Collections.Generic.IList<KpiStateDto> GetKpis(UserGetKpisOptions options, RequestOptions requestOptions)
        {
            // Period and year are passed side by side as separate query parameters. Any rule about
            // how they combine belongs to the service.
            APIUrlBuilder builder = new APIUrlBuilder().SetUuidUrl(USER_KPIS_URI, options.SiteUrl, options.Uuid)
                .page(options.Page)
                .count(options.Count)
                .tags(options.Tags)
                .tagsJoin(options.TagsJoin)
                .withPersonalization(options.WithPersonalization)
                .period(options.Period)
                .year(options.Year);

            return this.client.Request<System.Collections.Generic.List<KpiStateDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }
    }
}
