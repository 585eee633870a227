/*
 * Collects the user identifier and site URL for a user's notifications, both validated on
 * assignment, plus nullable paging, tag filters, and personalization, activity and read switches.
 */
namespace Quanevio.User
{
  using System.Collections.Generic;
  using Quanevio.Common.Option;

  public class UserGetNotificationsOptions : ServiceOptions{
    private string uuid;
    public string Uuid
    {
      get { return this.uuid; }
      set
      {
        // The check applies only on assignment, so an untouched uuid remains null.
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
    /// <summary>
    /// Each nullable switch stays null when untouched, which keeps it apart from an explicit false.
    /// </summary>
    public bool? WithActivities { get; set; }
    public bool? WithRead { get; set; }
  }
}
