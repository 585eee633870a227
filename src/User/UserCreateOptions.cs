/*
 * Carries a site URL, which its setter rejects when null or empty, together with a personalization
 * flag and a list of property names for creating a user.
 */
namespace Quanevio.User
{
  using System.Collections.Generic;
  using Quanevio.Common.Option;

  public class UserCreateOptions : ServiceOptions{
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

    public bool WithPersonalization { get; set; }
    public IList<string> Properties { get; set; }
  }
}
