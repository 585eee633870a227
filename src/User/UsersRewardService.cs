using System.Collections.Generic;
using Quanevio.Common.Service;
using Quanevio.Http;

namespace Quanevio
{
    namespace User
    {
        /// <summary>
        /// Thin wrapper over the reward endpoints of one user on one site. Every call builds a URL
        /// from a template, adds optional query filters and sends a GET through the shared client.
        /// Each reward kind has a pair of calls: the plain one returns a list, the "all" one
        /// returns a single UserRewardsDto.
        /// </summary>
        public class UsersRewardService : AbstractService
        {
            /// <summary>
            /// The {site} and {uuid} placeholders are filled by SetUuidUrl from the options'
            /// SiteUrl and Uuid. Renaming either placeholder here would leave it unfilled unless
            /// the builder changes too.
            /// </summary>
            private const string USER_REWARDS_URI = "/v1/{site}/users/{uuid}/rewards";
            /// <summary>
            /// The "/all" suffix selects the achieved-and-achievable variant. Its response has a
            /// different shape (UserRewardsDto, not a list), so it must stay paired with the
            /// Request&lt;UserRewardsDto&gt; call that uses it.
            /// </summary>
            private const string USER_ALL_REWARDS_URI = "/v1/{site}/users/{uuid}/rewards/all";
            /// <summary>
            /// The levels, achievements, missions and gifts endpoints nest under the same
            /// "/rewards" path as the general one. Each also has a matching "/all" form below.
            /// </summary>
            private const string USER_LEVELS_URI = "/v1/{site}/users/{uuid}/rewards/levels";
            private const string USER_ALL_LEVELS_URI = "/v1/{site}/users/{uuid}/rewards/levels/all";
            private const string USER_ACHIEVEMENTS_URI = "/v1/{site}/users/{uuid}/rewards/achievements";
            private const string USER_ALL_ACHIEVEMENTS_URI = "/v1/{site}/users/{uuid}/rewards/achievements/all";
            private const string USER_MISSIONS_URI = "/v1/{site}/users/{uuid}/rewards/missions";
            private const string USER_ALL_MISSIONS_URI = "/v1/{site}/users/{uuid}/rewards/missions/all";
            private const string USER_GIFTS_URI = "/v1/{site}/users/{uuid}/rewards/gifts";
            /// <summary>
            /// Every template starts with "/v1/{site}/users/{uuid}", so a method that picks the
            /// wrong constant still builds a valid-looking URL. Only the response type would then
            /// mismatch.
            /// </summary>
            private const string USER_ALL_GIFTS_URI = "/v1/{site}/users/{uuid}/rewards/gifts/all";

            /// <summary>
            /// The constructor is internal, so callers outside this assembly cannot create the
            /// service directly. UsersService creates one and exposes it as its Rewards property,
            /// sharing the same HttpClient.
            /// </summary>
            internal UsersRewardService(HttpClient client) : base(client)
            {
            }

            /// <summary>
            /// Gets the user's achieved rewards.
            /// </summary>
            /// <returns>The <see cref="UserAwardedRewardDto[]"/> array.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid.</param>
            public IList<UserAwardedRewardDto> GetRewards(string siteUrl, string uuid)
            {
                // Only SiteUrl and Uuid are set here. Tags, TagsJoin and WithPersonalization keep
                // whatever defaults UserGetRewardsOptions gives them, and those defaults are what
                // the builder receives.
                var options = new UserGetRewardsOptions { SiteUrl = siteUrl, Uuid = uuid };
                // A fresh RequestOptions is created per call, so no request-level settings carry
                // over between calls.
                return GetRewards(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's achieved rewards.
            /// </summary>
            /// <returns>The <see cref="UserAwardedRewardDto[]"/> array.</returns>
            /// <param name="options">A <see cref="UserGetRewardsOptions"/> object containing the required and optional API options.</param>
            public IList<UserAwardedRewardDto> GetRewards(UserGetRewardsOptions options)
            {
                // This overload is for callers who set filters but need no request-level options.
                // It passes a new, empty RequestOptions.
                return GetRewards(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's achieved rewards.
            /// </summary>
            /// <returns>The <see cref="UserAwardedRewardDto[]"/> array.</returns>
            /// <param name="options">A <see cref="UserGetRewardsOptions"/> object containing the required and optional API options.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public IList<UserAwardedRewardDto> GetRewards(UserGetRewardsOptions options, RequestOptions requestOptions)
            {
                // The chain order only decides the order in which query parameters are added. Each
                // call takes its value straight from the options, so an unset filter is handed to
                // the builder as it stands.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetUuidUrl(USER_REWARDS_URI, options.SiteUrl, options.Uuid)
                    .tags(options.Tags)
                    .tagsJoin(options.TagsJoin)
                    .withPersonalization(options.WithPersonalization);

                // The body is deserialised as List<UserAwardedRewardDto> but returned as IList, so
                // callers should not rely on the concrete list type.
                return client.Request<List<UserAwardedRewardDto>>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
            }

            /// <summary>
            /// Gets the user's achieved and achievable rewards.
            /// </summary>
            /// <returns>The <see cref="UserRewardsDto"/> object.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid.</param>
            public UserRewardsDto GetAllRewards(string siteUrl, string uuid)
            {
                // Same shorthand as GetRewards, but this builds UserGetAllRewardsOptions, which is
                // a separate type from UserGetRewardsOptions.
                var options = new UserGetAllRewardsOptions { SiteUrl = siteUrl, Uuid = uuid };
                return GetAllRewards(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's achieved and achievable rewards.
            /// </summary>
            /// <returns>The <see cref="UserRewardsDto"/> object.</returns>
            /// <param name="options">A <see cref="UserGetAllRewardsOptions"/> object containing the required and optional API options.</param>
            public UserRewardsDto GetAllRewards(UserGetAllRewardsOptions options)
            {
                // This overload supplies a new RequestOptions so the three-argument form is the
                // only one that builds a request.
                return GetAllRewards(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's achieved and achievable rewards.
            /// </summary>
            /// <returns>The <see cref="UserRewardsDto"/> object.</returns>
            /// <param name="options">A <see cref="UserGetAllRewardsOptions"/> object containing the required and optional API options.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public UserRewardsDto GetAllRewards(UserGetAllRewardsOptions options, RequestOptions requestOptions)
            {
                // The same filters as the plain rewards call are applied. The only differences are
                // the "/all" template and the response type.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetUuidUrl(USER_ALL_REWARDS_URI, options.SiteUrl, options.Uuid)
                    .tags(options.Tags)
                    .tagsJoin(options.TagsJoin)
                    .withPersonalization(options.WithPersonalization);

                // This deserialises into a single UserRewardsDto object rather than a list,
                // matching what the "/all" endpoint returns.
                return client.Request<UserRewardsDto>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
            }

            /// <summary>
            /// Gets the user's achievements.
            /// </summary>
            /// <returns>The <see cref="UserAwardedRewardDto[]"/> array.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid.</param>
            public IList<UserAwardedRewardDto> GetAchievements(string siteUrl, string uuid)
            {
                // Only the site and user are set. The tag and personalisation filters stay at the
                // defaults of UserGetAchievementsOptions.
                var options = new UserGetAchievementsOptions { SiteUrl = siteUrl, Uuid = uuid };
                return GetAchievements(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's achievements.
            /// </summary>
            /// <returns>The <see cref="UserAwardedRewardDto[]"/> array.</returns>
            /// <param name="options">A <see cref="UserGetAchievementsOptions"/> object containing the required and optional API options.</param>
            public IList<UserAwardedRewardDto> GetAchievements(UserGetAchievementsOptions options)
            {
                // This forwards with an empty RequestOptions.
                return GetAchievements(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's achievements.
            /// </summary>
            /// <returns>The <see cref="UserAwardedRewardDto[]"/> array.</returns>
            /// <param name="options">A <see cref="UserGetAchievementsOptions"/> object containing the required and optional API options.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public IList<UserAwardedRewardDto> GetAchievements(UserGetAchievementsOptions options, RequestOptions requestOptions)
            {
                // This builds the achievements URL with the same tag, tag-join and personalisation
                // filters as every other method in this class.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                   .SetUuidUrl(USER_ACHIEVEMENTS_URI, options.SiteUrl, options.Uuid)
                   .tags(options.Tags)
                   .tagsJoin(options.TagsJoin)
                   .withPersonalization(options.WithPersonalization);

                // The response is a list of awarded rewards, limited to achievements by the
                // endpoint path.
                return client.Request<List<UserAwardedRewardDto>>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
            }

            /// <summary>
            /// Gets the user's achieved and achievable achievements.
            /// </summary>
            /// <returns>The <see cref="UserRewardsDto"/> object.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid.</param>
            public UserRewardsDto GetAllAchievements(string siteUrl, string uuid)
            {
                // This shorthand covers the achievable achievements as well. It uses a dedicated
                // options type distinct from UserGetAchievementsOptions.
                var options = new UserGetAllAchievementsOptions { SiteUrl = siteUrl, Uuid = uuid };
                return GetAllAchievements(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's achieved and achievable achievements.
            /// </summary>
            /// <returns>The <see cref="UserRewardsDto"/> object.</returns>
            /// <param name="options">A <see cref="UserGetAllAchievementsOptions"/> object containing the required and optional API options.</param>
            public UserRewardsDto GetAllAchievements(UserGetAllAchievementsOptions options)
            {
                // This forwards with an empty RequestOptions.
                return GetAllAchievements(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's achieved and achievable achievements.
            /// </summary>
            /// <returns>The <see cref="UserRewardsDto"/> object.</returns>
            /// <param name="options">A <see cref="UserGetAllAchievementsOptions"/> object containing the required and optional API options.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public UserRewardsDto GetAllAchievements(UserGetAllAchievementsOptions options, RequestOptions requestOptions)
            {
                // The "/achievements/all" template is paired with a UserRewardsDto result below.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetUuidUrl(USER_ALL_ACHIEVEMENTS_URI, options.SiteUrl, options.Uuid)
                    .tags(options.Tags)
                    .tagsJoin(options.TagsJoin)
                    .withPersonalization(options.WithPersonalization);

                // The result is a single object, not a list, for the "/all" variant.
                return client.Request<UserRewardsDto>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
            }

            /// <summary>
            /// Gets the user's levels.
            /// </summary>
            /// <returns>The <see cref="UserAwardedRewardDto[]"/> array.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid.</param>
            public IList<UserAwardedRewardDto> GetLevels(string siteUrl, string uuid)
            {
                // Only the site and user are set. Level filters stay at the defaults of
                // UserGetLevelsOptions.
                var options = new UserGetLevelsOptions { SiteUrl = siteUrl, Uuid = uuid };
                return GetLevels(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's levels.
            /// </summary>
            /// <returns>The <see cref="UserAwardedRewardDto[]"/> array.</returns>
            /// <param name="options">A <see cref="UserGetLevelsOptions"/> object containing the required and optional API options.</param>
            public IList<UserAwardedRewardDto> GetLevels(UserGetLevelsOptions options)
            {
                // This forwards with an empty RequestOptions.
                return GetLevels(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's levels.
            /// </summary>
            /// <returns>The <see cref="UserAwardedRewardDto[]"/> array.</returns>
            /// <param name="options">A <see cref="UserGetLevelsOptions"/> object containing the required and optional API options.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public IList<UserAwardedRewardDto> GetLevels(UserGetLevelsOptions options, RequestOptions requestOptions)
            {
                // The levels URL takes the same three optional filters as the other reward kinds.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                   .SetUuidUrl(USER_LEVELS_URI, options.SiteUrl, options.Uuid)
                   .tags(options.Tags)
                   .tagsJoin(options.TagsJoin)
                   .withPersonalization(options.WithPersonalization);

                // The levels are returned in the shared UserAwardedRewardDto shape used by all
                // plain reward lists.
                return client.Request<List<UserAwardedRewardDto>>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
            }

            /// <summary>
            /// Gets the user's achieved and achievable levels.
            /// </summary>
            /// <returns>The <see cref="UserRewardsDto"/> object.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid.</param>
            public UserRewardsDto GetAllLevels(string siteUrl, string uuid)
            {
                // This shorthand covers the achievable levels as well. It uses
                // UserGetAllLevelsOptions.
                var options = new UserGetAllLevelsOptions { SiteUrl = siteUrl, Uuid = uuid };
                return GetAllLevels(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's achieved and achievable levels.
            /// </summary>
            /// <returns>The <see cref="UserRewardsDto"/> object.</returns>
            /// <param name="options">A <see cref="UserGetAllLevelsOptions"/> object containing the required and optional API options.</param>
            public UserRewardsDto GetAllLevels(UserGetAllLevelsOptions options)
            {
                // This forwards with an empty RequestOptions.
                return GetAllLevels(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's achieved and achievable levels.
            /// </summary>
            /// <returns>The <see cref="UserRewardsDto"/> object.</returns>
            /// <param name="options">A <see cref="UserGetAllLevelsOptions"/> object containing the required and optional API options.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public UserRewardsDto GetAllLevels(UserGetAllLevelsOptions options, RequestOptions requestOptions)
            {
                // The "/levels/all" template is paired with a UserRewardsDto result below.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetUuidUrl(USER_ALL_LEVELS_URI, options.SiteUrl, options.Uuid)
                    .tags(options.Tags)
                    .tagsJoin(options.TagsJoin)
                    .withPersonalization(options.WithPersonalization);

                // The result is a single object for the "/all" variant.
                return client.Request<UserRewardsDto>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
            }

            /// <summary>
            /// Gets the user's gifts.
            /// </summary>
            /// <returns>The <see cref="UserAwardedRewardDto[]"/> array.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid.</param>
            public IList<UserAwardedRewardDto> GetGifts(string siteUrl, string uuid)
            {
                // Only the site and user are set. Gift filters stay at the defaults of
                // UserGetGiftsOptions.
                var options = new UserGetGiftsOptions { SiteUrl = siteUrl, Uuid = uuid };
                return GetGifts(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's gifts.
            /// </summary>
            /// <returns>The <see cref="UserAwardedRewardDto[]"/> array.</returns>
            /// <param name="options">A <see cref="UserGetGiftsOptions"/> object containing the required and optional API options.</param>
            public IList<UserAwardedRewardDto> GetGifts(UserGetGiftsOptions options)
            {
                // This forwards with an empty RequestOptions.
                return GetGifts(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's gifts.
            /// </summary>
            /// <returns>The <see cref="UserAwardedRewardDto[]"/> array.</returns>
            /// <param name="options">A <see cref="UserGetGiftsOptions"/> object containing the required and optional API options.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public IList<UserAwardedRewardDto> GetGifts(UserGetGiftsOptions options, RequestOptions requestOptions)
            {
                // The gifts URL takes the same optional filters as the other reward kinds.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetUuidUrl(USER_GIFTS_URI, options.SiteUrl, options.Uuid)
                    .tags(options.Tags)
                    .tagsJoin(options.TagsJoin)
                    .withPersonalization(options.WithPersonalization);

                // The gifts come back as a list of UserAwardedRewardDto.
                return client.Request<List<UserAwardedRewardDto>>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
            }

            /// <summary>
            /// Gets the user's achieved and achievable gifts.
            /// </summary>
            /// <returns>The <see cref="UserRewardsDto"/> object.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid.</param>
            public UserRewardsDto GetAllGifts(string siteUrl, string uuid)
            {
                // This shorthand covers the achievable gifts as well. It uses
                // UserGetAllGiftsOptions.
                var options = new UserGetAllGiftsOptions { SiteUrl = siteUrl, Uuid = uuid };
                return GetAllGifts(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's achieved and achievable gifts.
            /// </summary>
            /// <returns>The <see cref="UserRewardsDto"/> object.</returns>
            /// <param name="options">A <see cref="UserGetAllGiftsOptions"/> object containing the required and optional API options.</param>
            public UserRewardsDto GetAllGifts(UserGetAllGiftsOptions options)
            {
                // This forwards with an empty RequestOptions.
                return GetAllGifts(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's achieved and achievable gifts.
            /// </summary>
            /// <returns>The <see cref="UserRewardsDto"/> object.</returns>
            /// <param name="options">A <see cref="UserGetAllGiftsOptions"/> object containing the required and optional API options.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public UserRewardsDto GetAllGifts(UserGetAllGiftsOptions options, RequestOptions requestOptions)
            {
                // The "/gifts/all" template is paired with a UserRewardsDto result below.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetUuidUrl(USER_ALL_GIFTS_URI, options.SiteUrl, options.Uuid)
                    .tags(options.Tags)
                    .tagsJoin(options.TagsJoin)
                    .withPersonalization(options.WithPersonalization);

                // The result is a single object for the "/all" variant.
                return client.Request<UserRewardsDto>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
            }

            /// <summary>
            /// Gets the user's missions.
            /// </summary>
            /// <returns>The <see cref="UserAwardedRewardDto[]"/> array.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid.</param>
            public IList<UserAwardedRewardDto> GetMissions(string siteUrl, string uuid)
            {
                // Only the site and user are set. Mission filters stay at the defaults of
                // UserGetMissionsOptions.
                var options = new UserGetMissionsOptions { SiteUrl = siteUrl, Uuid = uuid };
                return GetMissions(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's missions.
            /// </summary>
            /// <returns>The <see cref="UserAwardedRewardDto[]"/> array.</returns>
            /// <param name="options">A <see cref="UserGetMissionsOptions"/> object containing the required and optional API options.</param>
            public IList<UserAwardedRewardDto> GetMissions(UserGetMissionsOptions options)
            {
                // This forwards with an empty RequestOptions.
                return GetMissions(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's missions.
            /// </summary>
            /// <returns>The <see cref="UserAwardedRewardDto[]"/> array.</returns>
            /// <param name="options">A <see cref="UserGetMissionsOptions"/> object containing the required and optional API options.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public IList<UserAwardedRewardDto> GetMissions(UserGetMissionsOptions options, RequestOptions requestOptions)
            {
                // The missions URL takes the same optional filters as the other reward kinds.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetUuidUrl(USER_MISSIONS_URI, options.SiteUrl, options.Uuid)
                    .tags(options.Tags)
                    .tagsJoin(options.TagsJoin)
                    .withPersonalization(options.WithPersonalization);

                // The missions come back as a list of UserAwardedRewardDto.
                return client.Request<List<UserAwardedRewardDto>>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
            }

            /// <summary>
            /// Gets the user's achieved and achievable missions.
            /// </summary>
            /// <returns>The <see cref="UserRewardsDto"/> object.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid.</param>
            public UserRewardsDto GetAllMissions(string siteUrl, string uuid)
            {
                // This shorthand covers the achievable missions as well. It uses
                // UserGetAllMissionsOptions.
                var options = new UserGetAllMissionsOptions { SiteUrl = siteUrl, Uuid = uuid };
                return GetAllMissions(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's achieved and achievable missions.
            /// </summary>
            /// <returns>The <see cref="UserRewardsDto"/> object.</returns>
            /// <param name="options">A <see cref="UserGetAllMissionsOptions"/> object containing the required and optional API options.</param>
            public UserRewardsDto GetAllMissions(UserGetAllMissionsOptions options)
            {
                // This forwards with an empty RequestOptions.
                return GetAllMissions(options, new RequestOptions());
            }

            /// <summary>
            /// Gets the user's achieved and achievable missions.
            /// </summary>
            /// <returns>The <see cref="UserRewardsDto"/> object.</returns>
            /// <param name="options">A <see cref="UserGetAllMissionsOptions"/> object containing the required and optional API options.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public UserRewardsDto GetAllMissions(UserGetAllMissionsOptions options, RequestOptions requestOptions)
            {
                // The "/missions/all" template is paired with a UserRewardsDto result below.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetUuidUrl(USER_ALL_MISSIONS_URI, options.SiteUrl, options.Uuid)
                    .tags(options.Tags)
                    .tagsJoin(options.TagsJoin)
                    .withPersonalization(options.WithPersonalization);

                // The result is a single object for the "/all" variant.
                return client.Request<UserRewardsDto>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
            }
        }

    }
}
