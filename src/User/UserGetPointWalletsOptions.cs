/*
 * Carries the user identifier and site URL for a user's point wallets, each checked on assignment,
 * plus an optional page size, paging cursors and an expand list, all null unless set.
 */
namespace Quanevio.User
{
  using System.Collections.Generic;
  using Quanevio.Common.Option;

  public class UserGetPointWalletsOptions : ServiceOptions{
    private string uuid;
    public string Uuid
    {
      get { return this.uuid; }
      set
      {
        // Null and empty both throw here, yet a uuid that is never set reads back null.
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

    public int? PageSize { get; set; }
    public string PageAfter { get; set; }
    public string PageBefore { get; set; }
    public IList<string> Expand { get; set; }
  }
}
