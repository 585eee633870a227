/*
 * Turns leaderboard operations into HTTP calls on the client held by AbstractService. Each short
 * overload supplies a fresh RequestOptions and forwards to its full overload. The full overload
 * fills one of the route templates through APIUrlBuilder, then calls client.Request with the verb,
 * an optional body and the options. Create and listing are scoped by site URL, while the remaining
 * operations are scoped by leaderboard id.
 */
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.Common.Service;
using Quanevio.Http;
using System;
using System.Collections.Generic;
using static Quanevio.Http.DefaultHttpClient;

namespace Quanevio.Leaderboard
{

    /// <summary>
    /// Service which handles the management of leaderboards.
    /// </summary>
    public class LeaderboardsService : AbstractService
    {
        /// <summary>
        /// Collection route; only bulk delete uses it, since create and list go through the site
        /// route.
        /// </summary>
        private const string LEADERBOARDS_URI = "/v1/leaderboards";
        private const string LEADERBOARDS_ID_URI = "/v1/leaderboards/{id}";
        /// <summary>
        /// Clone, regenerate and rank are POSTs to sub-paths of one leaderboard and send no body.
        /// </summary>
        private const string LEADERBOARDS_CLONE_URI = "/v1/leaderboards/{id}/clone";
        private const string LEADERBOARDS_REGENERATE_URI = "/v1/leaderboards/{id}/regenerate";
        private const string LEADERBOARDS_RANK_URI = "/v1/leaderboards/{id}/rank";
        /// <summary>
        /// The {site} placeholder is filled by SetSiteUrl, so creating and listing are always tied
        /// to a site.
        /// </summary>
        private const string LEADERBOARDS_SITE_URI = "/v1/{site}/leaderboards";

        public LeaderboardsService(HttpClient client)
            : base(client)
        {
        }

        /* POST methods */

        public LeaderboardDto Create(string siteUrl, LeaderboardRequestData data)
        {
            return Create(siteUrl, data, new RequestOptions());
        }

        public LeaderboardDto Create(string siteUrl, LeaderboardRequestData data, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetSiteUrl(LEADERBOARDS_SITE_URI, siteUrl);
            // POST with the request data as body; the created leaderboard comes back as a
            // LeaderboardDto.
            return client.Request<LeaderboardDto>(url, HttpMethod.POST, data, requestOptions);
        }

        public LeaderboardDto Update(string leaderboardId, LeaderboardRequestData data)
        {
            return Update(leaderboardId, data, new RequestOptions());
        }

        public LeaderboardDto Update(string leaderboardId, LeaderboardRequestData data, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetIdOnlyUrl(LEADERBOARDS_ID_URI, leaderboardId);
            // PUT to the id route with the same request data type as Create.
            return client.Request<LeaderboardDto>(url, HttpMethod.PUT, data, requestOptions);
        }

        public LeaderboardDto Clone(string leaderboardId)
        {
            return Clone(leaderboardId, new RequestOptions());
        }

        public LeaderboardDto Clone(string leaderboardId, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetIdOnlyUrl(LEADERBOARDS_CLONE_URI, leaderboardId);
            // No data argument, so the overload of Request without a body is used.
            return client.Request<LeaderboardDto>(url, HttpMethod.POST, requestOptions);
        }

        public LeaderboardDto Regenerate(string leaderboardId)
        {
            return Regenerate(leaderboardId, new RequestOptions());
        }

        public LeaderboardDto Regenerate(string leaderboardId, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetIdOnlyUrl(LEADERBOARDS_REGENERATE_URI, leaderboardId);
            return client.Request<LeaderboardDto>(url, HttpMethod.POST, requestOptions);
        }

        public LeaderboardDto Rank(string leaderboardId)
        {
            return Rank(leaderboardId, new RequestOptions());
        }

        public LeaderboardDto Rank(string leaderboardId, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetIdOnlyUrl(LEADERBOARDS_RANK_URI, leaderboardId);
            return client.Request<LeaderboardDto>(url, HttpMethod.POST, requestOptions);
        }

        /* DELETE methods */

        public ResponseStatus Delete(string leaderboardId)
        {
            return Delete(leaderboardId, new RequestOptions());
        }

        public ResponseStatus Delete(string leaderboardId, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetIdOnlyUrl(LEADERBOARDS_ID_URI, leaderboardId);
            // Same id route as Update, but with DELETE and no body; the result is a
            // ResponseStatus, not a DTO.
            return client.Request<ResponseStatus>(url, HttpMethod.DELETE, requestOptions);
        }

        public ResponseStatus DeleteLeaderboards(DeleteRequestData data)
        {
            return DeleteLeaderboards(data, new RequestOptions());
        }

        public ResponseStatus DeleteLeaderboards(DeleteRequestData data, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetUrl(LEADERBOARDS_URI);
            // Bulk delete sends DeleteRequestData as the body of a DELETE to the collection route,
            // not to an id route.
            return client.Request<ResponseStatus>(url, HttpMethod.DELETE, data, requestOptions);
        }

        /* GET methods */
        public IList<LeaderboardDto> GetLeaderboards(string siteUrl)
        {
            // The SiteUrl setter throws ArgumentException on null or empty, so a bad site URL
            // fails here before any request is built.
            var options = new LeaderboardGetListOptions { SiteUrl = siteUrl };
            return GetLeaderboards(options, new RequestOptions());
        }

        public IList<LeaderboardDto> GetLeaderboards(LeaderboardGetListOptions options)
        {
            return GetLeaderboards(options, new RequestOptions());
        }

        public IList<LeaderboardDto> GetLeaderboards(LeaderboardGetListOptions options, RequestOptions requestOptions)
        {
            // Tag filters are chained onto the site route from the options; SiteUrl comes back
            // null if it was never assigned, because only its setter checks the value.
            var url = new APIUrlBuilder()
                .SetSiteUrl(LEADERBOARDS_SITE_URI, options.SiteUrl)
                .tags(options.Tags)
                .tagsJoin(options.TagsJoin)
                .tagUuid(options.TagUuid);
            // Deserialised as a List and returned through the IList interface.
            return client.Request<List<LeaderboardDto>>(url, HttpMethod.GET, requestOptions);
        }

        public LeaderboardDto GetLeaderboardById(string leaderboardId)
        {
            // The LeaderboardId setter throws ArgumentException on null or empty before any
            // request is made.
            var options = new LeaderboardGetOptions { LeaderboardId = leaderboardId };
            return GetLeaderboardById(options, new RequestOptions());
        }

        public LeaderboardDto GetLeaderboardById(LeaderboardGetOptions options)
        {
            return GetLeaderboardById(options, new RequestOptions());
        }

        public LeaderboardDto GetLeaderboardById(LeaderboardGetOptions options, RequestOptions requestOptions)
        {
            // Page, count, period, tag, user and user-property parameters are added from the
            // options to the id route.
            var url = new APIUrlBuilder()
                .SetIdOnlyUrl(LEADERBOARDS_ID_URI, options.LeaderboardId)
                .page(options.Page)
                .count(options.Count)
                .period(options.Period)
                .tag(options.Tag)
                .withUsers(options.WithUsers)
                .userProperties(options.UserProperties);
            // Period here is a plain string, so callers pass a Period constant's Value, such as
            // "week".
            return client.Request<LeaderboardDto>(url, HttpMethod.GET, requestOptions);
        }

        public LeaderboardRequestData NewLeaderboardRequestData()
        {
            // Each call returns a new instance whose InitialisedFields list starts empty.
            return new LeaderboardRequestData();
        }

        /// <summary>
        /// Valid for getting leaderboard
        /// </summary>
        public class Period
        {
            /// <summary>
            /// The private constructor means only the four static instances below can exist.
            /// </summary>
            private Period(string value)
            {
                Value = value;
            }

            public string Value { get; private set; }

            public static readonly Period DAY = new Period("day");
            public static readonly Period WEEK = new Period("week");
            public static readonly Period MONTH = new Period("month");
            /// <summary>
            /// The value for OVERALL is "all", not "overall".
            /// </summary>
            public static readonly Period OVERALL = new Period("all");
        }
    }
}
