/*
 * Thin client for the activities endpoints. Each operation picks a path template, builds an
 * APIUrlBuilder from its arguments or options object, and hands the builder, an HTTP verb and any
 * body to the client inherited from AbstractService. That call returns the deserialised response
 * type. Each operation comes as a pair of overloads, and the shorter one forwards with a new
 * RequestOptions. Get and the list calls first wrap plain arguments into an options object. The
 * service keeps no state of its own beyond that client.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Model;
using Quanevio.Common.Service;
using Quanevio.Http;

namespace Quanevio.Activity
{
    public class ActivitiesService : AbstractService
    {
        /// <summary>
        /// The {site}, {uuid} and {id} placeholders are filled through the builder's Set*Url calls.
        /// Only CreateAsync and GetProcessingStatus use v2 paths; every other call uses a v1 path.
        /// </summary>
        private const string ACTIVITIES_SITE_URI = "/v1/{site}/activities";

        private const string ACTIVITIES_SITE_URI_V2 = "/v2/{site}/activities";
        
        private const string ACTIVITIES_USER_URI = "/v1/{site}/activities/{uuid}";

        private const string ACTIVITIES_ID_URI = "/v1/activities/{id}";

        private const string ACTIVITIES_REJECT_URI = "/v1/activities/{id}/reject";

        private const string ACTIVITIES_BULK_REJECT_URI = "/v1/{site}/activities/reject";

        private const string ACTIVITIES_BOUNTY_CANCEL_URI = "/v1/activities/{id}/bounty/cancel";

        private const string ACTIVITIES_BOUNTY_AWARD_URI = "/v1/activities/{id}/bounty/award/{uuid}";

		private const string ACTIVITIES_STATUS_URI = "/v2/activities/{id}/status";

        public ActivitiesService(HttpClient client) : base(client)
        {
        }

        /// <summary>
        /// Forwards to the overload below with a new RequestOptions; that overload posts to the v1
        /// site path.
        /// </summary>
        [Obsolete("This method is will be removed in a future version.")]
        public AggregateId Create(string siteUrl, ActivityRequestData data)
        {
            return Create(siteUrl, data, new RequestOptions());
        }

        [Obsolete("This method is will be removed in a future version.")]
        public AggregateId Create(string siteUrl, ActivityRequestData data, RequestOptions requestOptions)
        {
            APIUrlBuilder apiURLBuilder = new APIUrlBuilder().SetSiteUrl(ACTIVITIES_SITE_URI, siteUrl);

            return client.Request<AggregateId>(apiURLBuilder, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }

        /// <summary>
        /// Returns the AggregateId directly rather than a task. It differs from Create only in
        /// posting to the v2 site path.
        /// </summary>
        public AggregateId CreateAsync(string siteUrl, ActivityRequestData data)
        {
            return CreateAsync(siteUrl, data, new RequestOptions());
        }

        public AggregateId CreateAsync(string siteUrl, ActivityRequestData data, RequestOptions requestOptions)
        {
            APIUrlBuilder apiURLBuilder = new APIUrlBuilder().SetSiteUrl(ACTIVITIES_SITE_URI_V2, siteUrl);

            return client.Request<AggregateId>(apiURLBuilder, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }

        /// <summary>
        /// Rejects one activity by id; data carries the reason in the POST body.
        /// </summary>
        public ResponseStatus Reject(string activityId, RejectActivityRequestData data)
        {
            return Reject(activityId, data, new RequestOptions());
        }

        public ResponseStatus Reject(string activityId, RejectActivityRequestData data, RequestOptions requestOptions)
        {
            // SetIdOnlyUrl takes only the activity id for {id}; this path has no site segment.
            APIUrlBuilder apiURLBuilder = new APIUrlBuilder().SetIdOnlyUrl(ACTIVITIES_REJECT_URI, activityId);

            return client.Request<ResponseStatus>(apiURLBuilder, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }

        public RejectActivityBulkResponse RejectBulk(string siteUrl, RejectActivityCriteriaRequestData data)
        {
            return RejectBulk(siteUrl, data, new RequestOptions());
        }

        /// <summary>
        /// Bulk reject posts criteria to the site-scoped reject path and reads back a
        /// RejectActivityBulkResponse rather than a plain status.
        /// </summary>
        public RejectActivityBulkResponse RejectBulk(string siteUrl, RejectActivityCriteriaRequestData data, RequestOptions requestOptions)
        {
            APIUrlBuilder apiURLBuilder = new APIUrlBuilder().SetSiteUrl(ACTIVITIES_BULK_REJECT_URI, siteUrl);

            return client.Request<RejectActivityBulkResponse>(apiURLBuilder, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }

        public ResponseStatus BountyCancel(string activityId)
        {
            return BountyCancel(activityId, new RequestOptions());
        }

        /// <summary>
        /// No request body is sent: the Request overload without data is used, so only the id in
        /// the path selects the bounty to cancel.
        /// </summary>
        public ResponseStatus BountyCancel(string activityId, RequestOptions requestOptions)
        {
            APIUrlBuilder apiURLBuilder = new APIUrlBuilder().SetIdOnlyUrl(ACTIVITIES_BOUNTY_CANCEL_URI, activityId);

            return client.Request<ResponseStatus>(apiURLBuilder, DefaultHttpClient.HttpMethod.POST, requestOptions);
        }

        public ResponseStatus BountyAward(string activityId, string uuid)
        {
            return BountyAward(activityId, uuid, new RequestOptions());
        }

        /// <summary>
        /// SetIdUuidOnlyUrl takes the activity id first and then the user uuid, for the {id} and
        /// {uuid} placeholders.
        /// </summary>
        public ResponseStatus BountyAward(string activityId, string uuid, RequestOptions requestOptions)
        {
            APIUrlBuilder apiURLBuilder = new APIUrlBuilder().SetIdUuidOnlyUrl(ACTIVITIES_BOUNTY_AWARD_URI, activityId, uuid);

            return client.Request<ResponseStatus>(apiURLBuilder, DefaultHttpClient.HttpMethod.POST, requestOptions);
        }

        public ActivityDto Get(string activityId)
        {
            return Get(activityId, new RequestOptions());
        }

        /// <summary>
        /// Wraps the id into an ActivityGetOptions with Populated left at its default, so the
        /// options overload builds the URL.
        /// </summary>
        public ActivityDto Get(string activityId, RequestOptions requestOptions)
        {
            ActivityGetOptions options = new ActivityGetOptions
            {
                ActivityId = activityId
            };

            return Get(options, requestOptions);
        }

        public ActivityDto Get(ActivityGetOptions options)
        {
            return Get(options, new RequestOptions());
        }

        /// <summary>
        /// The builder takes options.ActivityId for {id} and the Populated flag from the same
        /// options.
        /// </summary>
        public ActivityDto Get(ActivityGetOptions options, RequestOptions requestOptions)
        {
            APIUrlBuilder apiURLBuilder = new APIUrlBuilder()
                                            .SetIdOnlyUrl(ACTIVITIES_ID_URI, options.ActivityId)
                                            .populated(options.Populated);

            return client.Request<ActivityDto>(apiURLBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Only SiteUrl is set, so paging and filters keep their ActivityGetListOptions defaults.
        /// The call goes through the options-only overload and so gets a fresh RequestOptions.
        /// </summary>
        public IList<ActivityDto> GetActivities(string siteUrl)
        {
            ActivityGetListOptions options = new ActivityGetListOptions
            {
                SiteUrl = siteUrl
            };

            return GetActivities(options);
        }

        public IList<ActivityDto> GetActivities(ActivityGetListOptions options)
        {
            return GetActivities(options, new RequestOptions());
        }

        /// <summary>
        /// Copies every paging, tag, type, date and id filter from the options onto the builder for
        /// the v1 site path. withTargetUser is not among them; only the by-user list passes it.
        /// </summary>
        public IList<ActivityDto> GetActivities(ActivityGetListOptions options, RequestOptions requestOptions)
        {
            APIUrlBuilder apiURLBuilder = new APIUrlBuilder()
                                            .SetSiteUrl(ACTIVITIES_SITE_URI, options.SiteUrl)
                                            .page(options.Page)
                                            .count(options.Count)
                                            .tags(options.Tags)
                                            .tagsJoin(options.TagsJoin)
                   							.tagUuid(options.TagUuid)
                                            .withBehavioursOnly(options.WithBehavioursOnly)
                                            .withRewardsOnly(options.WithRewardsOnly)
                                            .withMissionsOnly(options.WithMissionsOnly)
                                            .withLevelsOnly(options.WithLevelsOnly)
                                            .withAchievementsOnly(options.WithAchievementsOnly)
                                            .withGiftsOnly(options.WithGiftsOnly)
                                            .withKPIsOnly(options.WithKPIsOnly)
                                            .withRejectedOnly(options.WithRejectedOnly)
                                            .withExceptions(options.WithExceptions)
                                            .withCompensatedOnly(options.WithCompensatedOnly)
                                            .populated(options.Populated)
                                            .startDate(options.StartDate)
                                            .endDate(options.EndDate)
											.pointIds(options.PointIds)
											.rewardIds (options.RewardIds)
											.behaviourIds(options.BehaviourIds)
											.kpiIds(options.KpiIds);

            // The response is read as a List<ActivityDto> and returned as IList.
            return client.Request<List<ActivityDto>>(apiURLBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Calls the three-argument overload directly with a new RequestOptions instead of going
        /// through the options-only overload; both routes send the same request.
        /// </summary>
        public List<ActivityDto> GetActivitiesByUser(string siteUrl, string uuid)
        {
            ActivityGetListByUserOptions options = new ActivityGetListByUserOptions
            {
                SiteUrl = siteUrl,
                Uuid = uuid
            };

            return GetActivitiesByUser(options, new RequestOptions());
        }

        public List<ActivityDto> GetActivitiesByUser(ActivityGetListByUserOptions options)
        {
            return GetActivitiesByUser(options, new RequestOptions());
        }

        /// <summary>
        /// Unlike the site-wide list, this one can filter by target user.
        /// </summary>
        public List<ActivityDto> GetActivitiesByUser(ActivityGetListByUserOptions options, RequestOptions requestOptions)
        {
            // Uses the same filters as GetActivities plus withTargetUser, on the per-user path,
            // where SetUuidUrl takes both the site and the user uuid.
            APIUrlBuilder apiURLBuilder = new APIUrlBuilder()
                .SetUuidUrl(ACTIVITIES_USER_URI, options.SiteUrl, options.Uuid)
                .page(options.Page)
                .count(options.Count)
                .tags(options.Tags)
                .tagsJoin(options.TagsJoin)
                .tagUuid(options.TagUuid)
                .withBehavioursOnly(options.WithBehavioursOnly)
                .withRewardsOnly(options.WithRewardsOnly)
                .withMissionsOnly(options.WithMissionsOnly)
                .withLevelsOnly(options.WithLevelsOnly)
                .withAchievementsOnly(options.WithAchievementsOnly)
                .withGiftsOnly(options.WithGiftsOnly)
                .withKPIsOnly(options.WithKPIsOnly)
                .withRejectedOnly(options.WithRejectedOnly)
                .withCompensatedOnly(options.WithCompensatedOnly)
                .withTargetUser(options.WithTargetUser)
                .withExceptions(options.WithExceptions)
                .populated(options.Populated)
                .startDate(options.StartDate)
                .endDate(options.EndDate)
                .pointIds(options.PointIds)
                .rewardIds(options.RewardIds)
                .behaviourIds(options.BehaviourIds)
                .kpiIds(options.KpiIds);

            return client.Request<List<ActivityDto>>(apiURLBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

		/// <summary>
		/// Reads the processing status of one activity with GET on the v2 status path.
		/// </summary>
		public ProcessingStatusDto GetProcessingStatus(string activityId)
		{
			return GetProcessingStatus(activityId, new RequestOptions());
		}

		public ProcessingStatusDto GetProcessingStatus(string activityId, RequestOptions requestOptions)
		{
			APIUrlBuilder apiURLBuilder = new APIUrlBuilder().SetIdOnlyUrl(ACTIVITIES_STATUS_URI, activityId);

			return client.Request<ProcessingStatusDto>(apiURLBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
		}

        /// <summary>
        /// The factories return fresh request objects whose InitialisedFields start empty, ready
        /// for the setters to fill.
        /// </summary>
        public ActivityRequestData NewActivityRequestData()
        {
            return new ActivityRequestData();
        }

        public RejectActivityRequestData NewRejectActivityRequestData()
        {
            return new RejectActivityRequestData();
        }
    }
}
