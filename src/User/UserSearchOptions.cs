/*
 * Gathers the parameters for a user search on a site. The site URL and query text are required,
 * and their setters reject null or empty values. Paging, tag filters, sorting, a stats switch,
 * property names, id filters, a last-seen range and the fields to search in are optional.
 */
namespace Quanevio.User
{
  using System.Collections.Generic;
  using Quanevio.Common.Option;

  public class UserSearchOptions : ServiceOptions{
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

    private string searchQuery;
    public string SearchQuery
    {
      get { return this.searchQuery; }
      set
      {
        // An empty query is rejected like a null one, so once this property is assigned it holds
        // non-empty text.
        if (string.IsNullOrEmpty(value))
        {
          throw new System.ArgumentException("searchQuery must not be null");
        }
        this.searchQuery = value;
      }
    }

    /// <summary>
    /// Page and Count are plain ints, so they read 0 when not set.
    /// </summary>
    public int Page { get; set; }
    public int Count { get; set; }
    public IList<string> Tags { get; set; }
    public string TagsJoin { get; set; }

    public UserOrderBy OrderBy { get; set; }
    public Order Order { get; set; }
    public bool WithStats { get; set; }
    public IList<string> Properties { get; set; }

    public IList<string> RewardIds { get; set; }
    public IList<string> BehaviourIds { get; set; }
    public string LastSeenOnStart { get; set; }
    public string LastSeenOnEnd { get; set; }
    public IList<string> SearchFields { get; set; }
  }
}
