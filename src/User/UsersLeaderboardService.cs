using Quanevio.Common.Service;
using Quanevio.Http;
using Quanevio.Leaderboard;

namespace Quanevio.User
{
    /// <summary>
    /// Fetches one leaderboard as seen by a given user. The path needs both the user uuid and the
    /// leaderboard id.
    /// </summary>
    public class UsersLeaderboardService : AbstractService
    {
        /// <summary>
        /// Three placeholders: site, uuid and the leaderboard id, filled in order by
        /// SetUrlUuidAndId.
        /// </summary>
        private const string USER_LEADERBOARD_URI = "/v1/{site}/users/{uuid}/leaderboards/{id}";

        internal UsersLeaderboardService (HttpClient client) : base(client) { }

        /// <summary>
        /// Get a leaderboard for a user.
        /// </summary>
        /// <param name="siteUrl">Mandatory site url.</param>
        /// <param name="uuid">Mandatory user id.</param>
        /// <param name="leaderboardId">Mandatory leaderboard id.</param>
        /// <returns>User leaderboard</returns>
        public LeaderboardDto GetLeaderboard(string siteUrl, string uuid, string leaderboardId)
        {
            UserGetLeaderboardOptions options = new UserGetLeaderboardOptions()
            {
                SiteUrl = siteUrl,
                Uuid = uuid,
                LeaderboardId = leaderboardId
            };

            return this.GetLeaderboard(options);
        }

        /// <summary>
        /// Get a leaderboard for a user.
        /// </summary>
        /// <param name="options">Parameters options.</param>
        /// <returns>User leaderboard</returns>
        public LeaderboardDto GetLeaderboard(UserGetLeaderboardOptions options)
        {
            return this.GetLeaderboard(options, new RequestOptions());
        }

        /// <summary>
        /// Get a leaderboard for a user.
        /// </summary>
        /// <param name="options">Parameters options.</param>
        /// <param name="requestOptions">API Options</param>
        /// <returns>User leaderboard</returns>
        public LeaderboardDto GetLeaderboard(UserGetLeaderboardOptions options, RequestOptions requestOptions)
        {
            // Uses the singular tag and not tags/tagsJoin as the list endpoints do, so only one
            // tag filter can be given.
            APIUrlBuilder builder = new APIUrlBuilder().SetUrlUuidAndId(USER_LEADERBOARD_URI, options.SiteUrl, options.Uuid, options.LeaderboardId)
                .page(options.Page)
                .count(options.Count)
                .contextual(options.Contextual)
                .period(options.Period)
                .tag(options.Tag)
                .props(options.Properties);

            return this.client.Request<LeaderboardDto>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }
    }
}
