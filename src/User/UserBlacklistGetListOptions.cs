/*
 * Holds the parameters for a blacklist listing on one site: a site URL that its setter refuses
 * when null or empty, optional paging and tag filters, and a list of property names.
 */
namespace Quanevio.User
{
  using System.Collections.Generic;
  using Quanevio.Common.Option;

  public class UserBlacklistGetListOptions : ServiceOptions{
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
    /// These are nullable, so an unset page or count can be told apart from zero.
    /// </summary>
    public int? Page { get; set; }
    public int? Count { get; set; }
    public IList<string> Tags { get; set; }
    public string TagsJoin { get; set; }
    public IList<string> Properties { get; set; }
  }
}
