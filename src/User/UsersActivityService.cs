/*
 * Fetches one user's activity list. The two shorter overloads wrap their arguments into a
 * UserGetActivitiesOptions and a new RequestOptions, then hand off to the full overload. That
 * overload turns each option into URL parts with APIUrlBuilder and sends a single GET through the
 * inherited client.
 */
namespace Quanevio.User {
  using System;
  using System.Collections.Generic;
  using Quanevio;
  using Quanevio.Activity;
  using Quanevio.Common.Service;
  using Quanevio.Http;

  public class UsersActivityService : AbstractService {
    /// <summary>
    /// This route template has {site} and {uuid} placeholders and is passed to SetUuidUrl together
    /// with the site URL and uuid.
    /// </summary>
    private const string USER_ACTIVITIES_URI = "/v1/{site}/users/{uuid}/activities";

    /// <summary>
    /// Internal, so instances are created only inside this assembly; the client goes to the base
    /// class.
    /// </summary>
    internal UsersActivityService(HttpClient client) : base (client) {}

    public IList<ActivityDto> GetActivities(string siteUrl, string uuid) {
      // Both setters run here, so a null or empty siteUrl or uuid throws ArgumentException before
      // any request. The siteUrl is checked first because it is assigned first.
      var options = new UserGetActivitiesOptions { SiteUrl = siteUrl, Uuid = uuid };
      return GetActivities(options, new RequestOptions());
    }

    public IList<ActivityDto> GetActivities(UserGetActivitiesOptions options) {
      return GetActivities(options, new RequestOptions());
    }

    /// <summary>
    /// A null options argument fails on the first property read, before any URL is built.
    /// </summary>
    public IList<ActivityDto> GetActivities(UserGetActivitiesOptions options, RequestOptions requestOptions) {
      // Every option goes to the builder, null ones included.
      var urlBuilder = new APIUrlBuilder()
      .SetUuidUrl(USER_ACTIVITIES_URI, options.SiteUrl, options.Uuid)
      .page(options.Page)
      .count(options.Count)
      .tags(options.Tags)
      .tagsJoin(options.TagsJoin)
      .withPersonalization(options.WithPersonalization)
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
      .withTargetUser(options.WithTargetUser)
      .populated(options.Populated)
      .startDate(options.StartDate)
      .endDate(options.EndDate)
      .rewardIds(options.RewardIds)
      .behaviourIds(options.BehaviourIds)
      .kpiIds(options.KpiIds)
      .pointIds(options.PointIds);

      // The caller's requestOptions, or the empty ones from the shorter overloads, accompany the
      // request, and the List result is returned typed as IList.
      return client.Request<List<ActivityDto>>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
    }
  }
}
