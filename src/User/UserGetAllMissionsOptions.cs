/*
 * Holds the user identifier and site URL for listing all of a user's missions, both rejected when
 * null or empty, together with optional tag filters and a personalization switch.
 */
namespace Quanevio.User
{
  using System.Collections.Generic;
  using Quanevio.Common.Option;

  public class UserGetAllMissionsOptions : ServiceOptions{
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

    public IList<string> Tags { get; set; }
    public string TagsJoin { get; set; }
    /// <summary>
    /// This is a plain bool, so an unset value reads as false rather than null.
    /// </summary>
    public bool WithPersonalization { get; set; }
  }
}
