using System.Collections.Generic;
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.Common.Service;
using Quanevio.Http;

namespace Quanevio
{
    namespace User
    {
        /// <summary>
        /// Entry point for the user endpoints: get, create, update, image upload, delete, reset,
        /// list and search. It also owns one instance of each per-user sub-service, all sharing the
        /// HttpClient passed in.
        /// </summary>
        public class UsersService : AbstractService
        {
            /// <summary>
            /// This is the only template without {site}. A user fetched by Id is addressed
            /// globally, so GetById needs no site URL.
            /// </summary>
            private const string USER_URI = "/v1/users/{id}";
            /// <summary>
            /// One collection URI serves two verbs: POST here creates a user and GET lists users.
            /// </summary>
            private const string USER_SITE_URI = "/v1/{site}/users";
            /// <summary>
            /// The same per-user URI is used for GET, PUT and DELETE. The HTTP method alone decides
            /// whether the user is read, updated or deleted.
            /// </summary>
            private const string USER_UUID_URI = "/v1/{site}/users/{uuid}";
            private const string USER_IMAGE_URI = "/v1/{site}/users/{uuid}/image";
            /// <summary>
            /// Reset is a separate sub-resource hit with POST. It targets a different path from
            /// DELETE on the user URI, so the two cannot be confused by method alone.
            /// </summary>
            private const string USER_RESET_URI = "/v1/{site}/users/{uuid}/reset";
            /// <summary>
            /// The search URI sits beside the user collection. SearchUsers adds the query and
            /// search fields on top of the list filters.
            /// </summary>
            private const string USER_SEARCH_URI = "/v1/{site}/users/search";

            private readonly UsersActivityService activityService;
            private readonly UsersBlacklistService blacklistService;
            private readonly UsersCouponService couponService;
            private readonly UsersCustomFieldService customFieldService;
            private readonly UsersKpiService kpiService;
            private readonly UsersLeaderboardService leaderboardService;
            private readonly UsersNotificationService notificationService;
            private readonly UsersPointService pointService;
            private readonly UsersRewardService rewardService;

            /// <summary>
            /// All sub-services are built once, eagerly, from the same client. The properties below
            /// always return these same instances for the life of this object.
            /// </summary>
            public UsersService(HttpClient client) : base(client)
            {
                activityService = new UsersActivityService(client);
                blacklistService = new UsersBlacklistService(client);
                couponService = new UsersCouponService(client);
                customFieldService = new UsersCustomFieldService(client);
                kpiService = new UsersKpiService(client);
                leaderboardService = new UsersLeaderboardService(client);
                notificationService = new UsersNotificationService(client);
                pointService = new UsersPointService(client);
                rewardService = new UsersRewardService(client);
            }

            /// <summary>
            /// Gets a user.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid.</param>
            public UserDto Get(string siteUrl, string uuid)
            {
                // The request-options argument is not given here. Get(options) supplies an empty
                // RequestOptions.
                var options = new UserGetOptions { SiteUrl = siteUrl, Uuid = uuid };
                return Get(options);
            }

            /// <summary>
            /// Gets a user.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="options">A <see cref="UserGetOptions"/> object containing the required and optional API options.</param>
            public UserDto Get(UserGetOptions options)
            {
                // This forwards with an empty RequestOptions.
                return Get(options, new RequestOptions());
            }

            /// <summary>
            /// Gets a user.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="options">A <see cref="UserGetOptions"/> object containing the required and optional API options.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public UserDto Get(UserGetOptions options, RequestOptions requestOptions)
            {
                // Unlike the reward calls, this adds the stats flag and a property list instead of
                // tag filters.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetUuidUrl(USER_UUID_URI, options.SiteUrl, options.Uuid)
                    .withPersonalization(options.WithPersonalization)
                    .withStats(options.WithStats)
                    .props(options.Properties);

                return client.Request<UserDto>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
            }

            /// <summary>
            /// Gets a user.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="userId">The user Id.</param>
            public UserDto GetById(string userId)
            {
                // Only UserId is set. The personalisation, stats and property options stay at
                // their defaults.
                var options = new UserGetByIdOptions { UserId = userId };
                return GetById(options);
            }

            /// <summary>
            /// Gets a user.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="options">A <see cref="UserGetByIdOptions"/> object containing the required and optional API options.</param>
            public UserDto GetById(UserGetByIdOptions options)
            {
                // This forwards with an empty RequestOptions.
                return GetById(options, new RequestOptions());
            }

            /// <summary>
            /// Gets a user.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="options">A <see cref="UserGetByIdOptions"/> object containing the required and optional API options.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public UserDto GetById(UserGetByIdOptions options, RequestOptions requestOptions)
            {
                // SetIdOnlyUrl fills the {id} placeholder only. No site is involved, unlike every
                // other call in this class.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetIdOnlyUrl(USER_URI, options.UserId)
                    .withPersonalization(options.WithPersonalization)
                    .withStats(options.WithStats)
                    .props(options.Properties);

                return client.Request<UserDto>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
            }

            /// <summary>
            /// Creates a new user.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="data">A <see cref="UserRequestData"/> object containing the user's data.</param>
            public UserDto Create(string siteUrl, UserRequestData data)
            {
                // Only SiteUrl is set. The personalisation and property options stay at the
                // defaults of UserCreateOptions.
                var options = new UserCreateOptions { SiteUrl = siteUrl };
                return Create(options, data);
            }

            /// <summary>
            /// Creates a new user.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="data">A <see cref="UserRequestData"/> object containing the user's data.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public UserDto Create(string siteUrl, UserRequestData data, RequestOptions requestOptions)
            {
                // Create is the only operation with a site-plus-request-options shorthand. It
                // builds the same minimal options as the overload above.
                var options = new UserCreateOptions { SiteUrl = siteUrl };
                return Create(options, data, requestOptions);
            }

            /// <summary>
            /// Creates a new user.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="options">A <see cref="UserCreateOptions"/> object containing the required and optional API options.</param>
            /// <param name="data">A <see cref="UserRequestData"/> object containing the user's data.</param>
            public UserDto Create(UserCreateOptions options, UserRequestData data)
            {
                // This forwards with an empty RequestOptions.
                return Create(options, data, new RequestOptions());
            }

            /// <summary>
            /// Creates a new user.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="options">A <see cref="UserCreateOptions"/> object containing the required and optional API options.</param>
            /// <param name="data">A <see cref="UserRequestData"/> object containing the user's data.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public UserDto Create(UserCreateOptions options, UserRequestData data, RequestOptions requestOptions)
            {
                // This targets the site's user collection. No uuid is in the URL because the
                // server is creating the user.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetSiteUrl(USER_SITE_URI, options.SiteUrl)
                    .withPersonalization(options.WithPersonalization)
                    .props(options.Properties);

                // The user data goes as the body of a POST. The created user comes back as a
                // UserDto.
                return client.Request<UserDto>(urlBuilder, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
            }

            /// <summary>
            /// Updates a user.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid to update.</param>
            /// <param name="data">A <see cref="UserRequestData"/> object containing the user's data.</param>
            public UserDto Update(string siteUrl, string uuid, UserRequestData data)
            {
                // Only SiteUrl and Uuid are set. The personalisation and property options keep
                // their defaults.
                var options = new UserUpdateOptions { SiteUrl = siteUrl, Uuid = uuid };
                return Update(options, data);
            }

            /// <summary>
            /// Updates a user.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="options">A <see cref="UserUpdateOptions"/> object containing the required and optional API options.</param>
            /// <param name="data">A <see cref="UserRequestData"/> object containing the user's data.</param>
            public UserDto Update(UserUpdateOptions options, UserRequestData data)
            {
                // This forwards with an empty RequestOptions.
                return Update(options, data, new RequestOptions());
            }

            /// <summary>
            /// Updates a user.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="options">A <see cref="UserUpdateOptions"/> object containing the required and optional API options.</param>
            /// <param name="data">A <see cref="UserRequestData"/> object containing the user's data.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public UserDto Update(UserUpdateOptions options, UserRequestData data, RequestOptions requestOptions)
            {
                // This addresses the existing user by uuid. The same filters as Create are
                // attached to the query.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetUuidUrl(USER_UUID_URI, options.SiteUrl, options.Uuid)
                    .withPersonalization(options.WithPersonalization)
                    .props(options.Properties);

                // PUT sends the data to the per-user URI. Which fields are sent is decided by the
                // data object's serialisation, not here.
                return client.Request<UserDto>(urlBuilder, DefaultHttpClient.HttpMethod.PUT, data, requestOptions);
            }

            /// <summary>
            /// Uploads a user's image.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid.</param>
            /// <param name="image">A <see cref="ImageRequestData"/> object contains the image data to upload.</param>
            public UserDto UploadImage(string siteUrl, string uuid, ImageRequestData image)
            {
                // Only SiteUrl and Uuid are set. The personalisation and property options keep
                // their defaults.
                var options = new UserUploadOptions { SiteUrl = siteUrl, Uuid = uuid };
                return UploadImage(options, image);
            }

            /// <summary>
            /// Uploads a user's image.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="options">A <see cref="UserUploadOptions"/> object containing the required and optional API options.</param>
            /// <param name="image">A <see cref="ImageRequestData"/> object contains the image data to upload.</param>
            public UserDto UploadImage(UserUploadOptions options, ImageRequestData image)
            {
                // This forwards with an empty RequestOptions.
                return UploadImage(options, image, new RequestOptions());
            }

            /// <summary>
            /// Uploads a user's image.
            /// </summary>
            /// <returns>The <see cref="UserDto"/> object.</returns>
            /// <param name="options">A <see cref="UserUploadOptions"/> object containing the required and optional API options.</param>
            /// <param name="image">A <see cref="ImageRequestData"/> object contains the image data to upload.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public UserDto UploadImage(UserUploadOptions options, ImageRequestData image, RequestOptions requestOptions)
            {
                // The image sub-resource of the user is addressed by site and uuid.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetUuidUrl(USER_IMAGE_URI, options.SiteUrl, options.Uuid)
                    .withPersonalization(options.WithPersonalization)
                    .props(options.Properties);

                // The image data is the POST body. The call returns the updated user rather than a
                // status.
                return client.Request<UserDto>(urlBuilder, DefaultHttpClient.HttpMethod.POST, image, requestOptions);
            }

            /// <summary>
            /// Deletes a user.
            /// </summary>
            /// <returns>The <see cref="ResponseStatus"/> object.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid to delete.</param>
            public ResponseStatus Delete(string siteUrl, string uuid)
            {
                // Delete takes no options object, so there are no query filters. Only the site and
                // uuid shape the request.
                return Delete(siteUrl, uuid, new RequestOptions());
            }

            /// <summary>
            /// Deletes a user.
            /// </summary>
            /// <returns>The <see cref="ResponseStatus"/> object.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid to delete.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public ResponseStatus Delete(string siteUrl, string uuid, RequestOptions requestOptions)
            {
                // This is the same per-user URI that Get and Update use. Only the DELETE verb
                // below makes it a deletion.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetUuidUrl(USER_UUID_URI, siteUrl, uuid);

                // There is no request body. The result is a ResponseStatus, not the deleted user.
                return client.Request<ResponseStatus>(urlBuilder, DefaultHttpClient.HttpMethod.DELETE, requestOptions);
            }

            /// <summary>
            /// Removes all user's progress.
            /// </summary>
            /// <returns>The <see cref="ResponseStatus"/> object.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid to reset.</param>
            public ResponseStatus Reset(string siteUrl, string uuid)
            {
                // Like Delete, Reset has no options object and sends no query filters.
                return Reset(siteUrl, uuid, new RequestOptions());
            }

            /// <summary>
            /// Removes all user's progress.
            /// </summary>
            /// <returns>The <see cref="ResponseStatus"/> object.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="uuid">The unique user uuid to reset.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public ResponseStatus Reset(string siteUrl, string uuid, RequestOptions requestOptions)
            {
                // This addresses the "/reset" sub-resource of the user.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetUuidUrl(USER_RESET_URI, siteUrl, uuid);

                // This is a POST without a body. Only the URL selects the user whose progress is
                // removed.
                return client.Request<ResponseStatus>(urlBuilder, DefaultHttpClient.HttpMethod.POST, requestOptions);
            }

            /// <summary>
            /// Gets all users.
            /// </summary>
            /// <returns>The <see cref="UserDto[]"/> array.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            public IList<UserDto> GetUsers(string siteUrl)
            {
                // Only SiteUrl is set. Paging, ordering and every filter stay at the defaults of
                // UserGetListOptions.
                var options = new UserGetListOptions { SiteUrl = siteUrl };
                return GetUsers(options);
            }

            /// <summary>
            /// Gets all users.
            /// </summary>
            /// <returns>The <see cref="UserDto[]"/> array.</returns>
            /// <param name="options">A <see cref="UserGetListOptions"/> object containing the required and optional API options.</param>
            public IList<UserDto> GetUsers(UserGetListOptions options)
            {
                // This forwards with an empty RequestOptions.
                return GetUsers(options, new RequestOptions());
            }

            /// <summary>
            /// Gets all users.
            /// </summary>
            /// <returns>The <see cref="UserDto[]"/> array.</returns>
            /// <param name="options">A <see cref="UserGetListOptions"/> object containing the required and optional API options.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public IList<UserDto> GetUsers(UserGetListOptions options, RequestOptions requestOptions)
            {
                // The list call accepts the widest set of query options in this class: paging,
                // tags, ordering, properties, stats, reward and behaviour ids and a last-seen
                // range. Each value is passed to the builder as set on the options.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                    .SetSiteUrl(USER_SITE_URI, options.SiteUrl)
                    .page(options.Page)
                    .count(options.Count)
                    .tags(options.Tags)
                    .tagsJoin(options.TagsJoin)
                    .orderBy(options.OrderBy)
                    .order(options.Order)
                    .props(options.Properties)
                    .withStats(options.WithStats)
                    .rewardIds(options.RewardIds)
                    .behaviourIds(options.BehaviourIds)
                    .lastSeenOnStart(options.LastSeenOnStart)
                    .lastSeenOnEnd(options.LastSeenOnEnd);

                // This is a GET on the same collection URI that Create POSTs to.
                return client.Request<List<UserDto>>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
            }

            /// <summary>
            /// Searches for users.
            /// </summary>
            /// <returns>The <see cref="UserDto[]"/> array.</returns>
            /// <param name="siteUrl">The unique site url.</param>
            /// <param name="searchQuery">The search query.</param>
            public IList<UserDto> SearchUsers(string siteUrl, string searchQuery)
            {
                // Only the site and query text are set. Paging, filters and search fields stay at
                // the defaults of UserSearchOptions.
                var options = new UserSearchOptions { SiteUrl = siteUrl, SearchQuery = searchQuery };
                // This forwards with an empty RequestOptions.
                return SearchUsers(options, new RequestOptions());
            }

            /// <summary>
            /// Searches for users.
            /// </summary>
            /// <returns>The <see cref="UserDto[]"/> array.</returns>
            /// <param name="options">A <see cref="UserSearchOptions"/> object containing the required and optional API options.</param>
            public IList<UserDto> SearchUsers(UserSearchOptions options)
            {
                // This forwards with an empty RequestOptions.
                return SearchUsers(options, new RequestOptions());
            }

            /// <summary>
            /// Searches for users.
            /// </summary>
            /// <returns>The <see cref="UserDto[]"/> array.</returns>
            /// <param name="options">A <see cref="UserSearchOptions"/> object containing the required and optional API options.</param>
            /// <param name="requestOptions">A <see cref="RequestOptions"/> object containing optional API request options.</param>
            public IList<UserDto> SearchUsers(UserSearchOptions options, RequestOptions requestOptions)
            {
                // This repeats every list filter from GetUsers and then adds the search fields and
                // query. A new list filter must be added in both places to keep the two calls in
                // step.
                APIUrlBuilder urlBuilder = new APIUrlBuilder()
                   .SetSiteUrl(USER_SEARCH_URI, options.SiteUrl)
                   .page(options.Page)
                   .count(options.Count)
                   .tags(options.Tags)
                   .tagsJoin(options.TagsJoin)
                   .orderBy(options.OrderBy)
                   .order(options.Order)
                   .props(options.Properties)
                   .withStats(options.WithStats)
                   .rewardIds(options.RewardIds)
                   .behaviourIds(options.BehaviourIds)
                   .lastSeenOnStart(options.LastSeenOnStart)
                   .lastSeenOnEnd(options.LastSeenOnEnd)
                   .searchFields(options.SearchFields)
                   .query(options.SearchQuery);

                // The search results come back in the same List<UserDto> shape as GetUsers.
                return client.Request<List<UserDto>>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
            }

            /// <summary>
            /// Returns the instance created in the constructor, which shares this service's client.
            /// </summary>
            public UsersActivityService Activities
            {
                get { return activityService; }
            }

            public UsersBlacklistService Blacklist
            {
                get { return blacklistService; }
            }

            public UsersCouponService Coupons
            {
                get { return couponService; }
            }

            public UsersCustomFieldService CustomFields
            {
                get { return customFieldService; }
            }

            public UsersKpiService KPIs
            {
                get { return kpiService; }
            }

            public UsersLeaderboardService Leaderboards
            {
                get { return leaderboardService; }
            }

            public UsersNotificationService Notifications
            {
                get { return notificationService; }
            }

            public UsersPointService Points
            {
                get { return pointService; }
            }

            //Eg: client.Users.Rewards.GetLevels("...", "...");
            public UsersRewardService Rewards
            {
                get { return rewardService; }
            }

            /// <summary>
            /// This is a convenience factory. It returns a new, empty UserRequestData each time,
            /// with no fields marked as set.
            /// </summary>
            public UserRequestData NewUserRequestData()
            {
                return new UserRequestData();
            }
        }
    }
}
