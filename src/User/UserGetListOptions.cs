/*
 * Gathers the parameters for listing users on a site: a site URL checked on assignment, plus
 * paging, tag filters, a sort key and direction, a stats switch, property names, reward and
 * behaviour id filters, and a last-seen date range.
 */
namespace Quanevio.User
{
  using System.Collections.Generic;
  using Quanevio.Common.Option;

  public class UserGetListOptions : ServiceOptions{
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

    /// <summary>
    /// Page and Count are plain ints, so an unset value reads as 0 rather than null, unlike the
    /// nullable paging in other option classes.
    /// </summary>
    public int Page{ get; set; }
    public int Count{ get; set; }
    public IList<string> Tags{ get; set; }
    public string TagsJoin{ get; set; }
    public UserOrderBy OrderBy { get; set; }
    public Order Order { get; set; }
    public bool WithStats{ get; set; }
    public IList<string> Properties { get; set; }

    public IList<string> RewardIds { get; set; }
    public IList<string> BehaviourIds{ get; set; }
    public string LastSeenOnStart{ get; set; }
    public string LastSeenOnEnd{ get; set; }
  }
}
