using System.Collections.Generic;
using Quanevio.Common.Service;
using Quanevio.Http;

namespace Quanevio.Kpi
{
    /// <summary>
    /// Reads the site's KPIs, their states, overall or for one user, and their targets.
    /// </summary>
    public class KpisService : AbstractService
    {
        /// <summary>
        /// Site-scoped list of KPI definitions.
        /// </summary>
        private const string KPIS_SITE_URI = "/v1/{site}/kpis";
        /// <summary>
        /// The same path with a user's uuid appended gives that user's KPI states, not KPI
        /// definitions.
        /// </summary>
        private const string KPIS_USER_URI = "/v1/{site}/kpis/{uuid}";
        /// <summary>
        /// Id-only paths have no site part; the KPI id alone fills {id}.
        /// </summary>
        private const string KPIS_STATES_URI = "/v1/kpis/{id}/states";
        private const string KPIS_TARGETS_URI = "/v1/kpis/{id}/targets";

        public KpisService(HttpClient client) : base(client)
        {
        }

        public IList<KpiDto> GetKpis(string siteUrl)
        {
            // Only SiteUrl is set, so page, count and the tag filters keep the options class's
            // defaults.
            return GetKpis(new KpiGetListOptions { SiteUrl = siteUrl });
        }

        public IList<KpiDto> GetKpis(KpiGetListOptions options)
        {
            return GetKpis(options, new RequestOptions());
        }

        /// <summary>
        /// Only paging and the tag filters go into the query; period and year are not added for the
        /// plain list.
        /// </summary>
        public IList<KpiDto> GetKpis(KpiGetListOptions options, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetSiteUrl(KPIS_SITE_URI, options.SiteUrl)
                .page(options.Page)
                .count(options.Count)
                .tags(options.Tags)
                .tagsJoin(options.TagsJoin)
                .tagUuid(options.TagUuid);
            return client.Request<List<KpiDto>>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public IList<KpiStateDto> GetStates(string kpiId)
        {
            return GetStates(new KpiGetStatesOptions { KpiId = kpiId });
        }

        public IList<KpiStateDto> GetStates(KpiGetStatesOptions options)
        {
            return GetStates(options, new RequestOptions());
        }

        public IList<KpiStateDto> GetStates(KpiGetStatesOptions options, RequestOptions requestOptions)
        {
            // States also take period and year, unlike the KPI list.
            var url = new APIUrlBuilder().SetIdOnlyUrl(KPIS_STATES_URI, options.KpiId)
                .page(options.Page)
                .count(options.Count)
                .tags(options.Tags)
                .tagsJoin(options.TagsJoin)
                .tagUuid(options.TagUuid)
                .period(options.Period)
                .year(options.Year);
            return client.Request<List<KpiStateDto>>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public IList<KpiStateDto> GetStatesByUser(string siteUrl, string uuid)
        {
            return GetStatesByUser(new KpiGetStatesByUserOptions { SiteUrl = siteUrl, Uuid = uuid });
        }

        public IList<KpiStateDto> GetStatesByUser(KpiGetStatesByUserOptions options)
        {
            return GetStatesByUser(options, new RequestOptions());
        }

        public IList<KpiStateDto> GetStatesByUser(KpiGetStatesByUserOptions options, RequestOptions requestOptions)
        {
            // Needs both the site URL and the user's uuid to build the path. The query is the same
            // as for the overall states.
            var url = new APIUrlBuilder().SetUuidUrl(KPIS_USER_URI, options.SiteUrl, options.Uuid)
                .page(options.Page)
                .count(options.Count)
                .tags(options.Tags)
                .tagsJoin(options.TagsJoin)
                .tagUuid(options.TagUuid)
                .period(options.Period)
                .year(options.Year);
            return client.Request<List<KpiStateDto>>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public IList<KpiTargetDto> GetTargets(string kpiId)
        {
            return GetTargets(new KpiTargetGetListOptions { KpiId = kpiId });
        }

        public IList<KpiTargetDto> GetTargets(KpiTargetGetListOptions options)
        {
            return GetTargets(options, new RequestOptions());
        }

        public IList<KpiTargetDto> GetTargets(KpiTargetGetListOptions options, RequestOptions requestOptions)
        {
            // Targets are paged only; no tag, period or year filter is added.
            var url = new APIUrlBuilder().SetIdOnlyUrl(KPIS_TARGETS_URI, options.KpiId)
                .page(options.Page)
                .count(options.Count);
            return client.Request<List<KpiTargetDto>>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }
    }
}
