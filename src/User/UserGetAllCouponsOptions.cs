/*
 * Bundles a required user identifier and site URL, both checked on assignment, with optional tag
 * filters and a nullable personalization flag for listing all of a user's coupons.
 */
namespace Quanevio.User
{
  using System.Collections.Generic;
  using Quanevio.Common.Option;

  public class UserGetAllCouponsOptions : ServiceOptions{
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
    /// This is nullable, unlike the plain bool in several sibling option classes, so "unset" is
    /// kept apart from false.
    /// </summary>
    public bool? WithPersonalization { get; set; }
  }
}
