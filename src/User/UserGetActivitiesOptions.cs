/*
 * Gathers every parameter of a user activity listing. The user identifier and site URL are
 * required and validated when assigned. Everything else is optional: paging, tag filters, nullable
 * type-only switches, a date range and lists of ids. Each nullable flag stays null until a caller
 * picks a value, which keeps "not set" apart from false.
 */
namespace Quanevio.User
{
  using System.Collections.Generic;
  using Quanevio.Common.Option;

  public class UserGetActivitiesOptions : ServiceOptions
  {
    private string uuid;
    public string Uuid
    {
      get { return this.uuid; }
      set
      {
        // Null and empty both throw, so an object initializer that passes an empty uuid fails
        // before any service call is made.
        if (string.IsNullOrEmpty(value))
        {
          throw new System.ArgumentException("uuid must not be null");
        }
        this.uuid = value;
      }
    }

    private string siteUrl;
    public string SiteUrl
    {
      get { return this.siteUrl; }
      set
      {
        if (string.IsNullOrEmpty(value))
        {
          throw new System.ArgumentException("siteUrl must not be null");
        }
        this.siteUrl = value;
      }
    }

    public int? Page { get; set; }
    public int? Count { get; set; }
    public IList<string> Tags { get; set; }
    public string TagsJoin { get; set; }

    public bool? WithPersonalization { get; set; }
    public bool? WithBehavioursOnly { get; set; }
    public bool? WithRewardsOnly { get; set; }
    public bool? WithMissionsOnly { get; set; }
    public bool? WithLevelsOnly { get; set; }
    public bool? WithAchievementsOnly { get; set; }
    public bool? WithGiftsOnly { get; set; }
    public bool? WithKPIsOnly { get; set; }
    public bool? WithCompensatedOnly { get; set; }
    public bool? WithRejectedOnly { get; set; }
    public bool? WithExceptions { get; set; }
    public bool? WithTargetUser { get; set; }
    public bool? Populated { get; set; }

    /// <summary>
    /// Start and end dates are kept as plain strings, and no format or ordering between them is
    /// checked here.
    /// </summary>
    public string StartDate { get; set; }
    public string EndDate { get; set; }

    /// <summary>
    /// Marked obsolete, so callers get a compiler warning, yet the activity service still hands
    /// this list to the URL builder.
    /// </summary>
    [System.Obsolete]
    public IList<string> PointIds { get; set; }

    public IList<string> RewardIds { get; set; }
    public IList<string> BehaviourIds { get; set; }
    public IList<string> KpiIds { get; set; }
  }
}
