/*
 * Describes a request for a user's view of one leaderboard. The user identifier, site URL and
 * leaderboard id are required, and each setter throws on null or empty. Paging, a tag, a period, a
 * contextual switch and property names are optional.
 */
namespace Quanevio.User
{
  using System.Collections.Generic;
  using Quanevio.Common.Option;

  public class UserGetLeaderboardOptions : ServiceOptions{
    private string uuid;
    public string Uuid
    {
      get { return this.uuid; }
      set
      {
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

    private string leaderboardId;
    public string LeaderboardId
    {
      get { return this.leaderboardId; }
      set
      {
        // A never-assigned leaderboard id still reads null, because only assignment goes through
        // this check.
        if (string.IsNullOrEmpty(value))
        {
          throw new System.ArgumentException("leaderboardId must not be null");
        }
        this.leaderboardId = value;
      }
    }

    public int? Page { get; set; }
    public int? Count { get; set; }
    /// <summary>
    /// This is a single tag string, unlike the Tags list paired with TagsJoin in the other option
    /// classes.
    /// </summary>
    public string Tag { get; set; }
    public string Period { get; set; }
    /// <summary>
    /// This is nullable, so leaving it unset differs from an explicit false.
    /// </summary>
    public bool? Contextual { get; set; }
    public IList<string> Properties { get; set; }
  }
}
