/*
 * Collects the user identifier and site URL for a user's KPIs, each checked by its setter, plus
 * optional nullable paging, tag filters, a personalization flag, and period and year strings.
 */
namespace Quanevio.User
{
  using System.Collections.Generic;
  using Quanevio.Common.Option;

  public class UserGetKpisOptions : ServiceOptions{
    private string uuid;
    public string Uuid
    {
      get { return this.uuid; }
      set
      {
        // Null and empty both throw; an unassigned uuid still reads as null.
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
    /// Period and Year are free-form strings, and neither is validated or parsed here.
    /// </summary>
    public string Period { get; set; }
    public string Year { get; set; }
  }
}
