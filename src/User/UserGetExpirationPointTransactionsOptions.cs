/*
 * Describes a request for a user's expiring point transactions in one point wallet. The user
 * identifier, site URL and point id are all required, and each setter throws on null or empty
 * input. Ordering, page size, the two paging cursors and an expand list are optional and stay null
 * unless set.
 */
namespace Quanevio.User
{
  using System.Collections.Generic;
  using Quanevio.Common.Option;

  public class UserGetExpirationPointTransactionsOptions : ServiceOptions{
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

    private string pointId;
    public string PointId
    {
      get { return this.pointId; }
      set
      {
        // As with uuid and siteUrl, the check runs only when a value is assigned, so a never-set
        // point id reads back null.
        if (string.IsNullOrEmpty(value))
        {
          throw new System.ArgumentException("pointId must not be null");
        }
        this.pointId = value;
      }
    }

    public Order Order { get; set; }
    public int? PageSize { get; set; }
    /// <summary>
    /// Both cursors are unchecked strings, and nothing here stops a caller from setting PageAfter
    /// and PageBefore together.
    /// </summary>
    public string PageAfter { get; set; }
    public string PageBefore { get; set; }
    public IList<string> Expand { get; set; }
  }
}
