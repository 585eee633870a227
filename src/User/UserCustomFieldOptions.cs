/*
 * Pairs a user identifier and a site URL with an optional personalization flag. The setters of
 * both strings reject null or empty values.
 */
namespace Quanevio.User
{
  using Quanevio.Common.Option;

  public class UserCustomFieldOptions : ServiceOptions{
    private string uuid;
    public string Uuid
    {
      get { return this.uuid; }
      set
      {
        // An empty string throws just as null does, but a property that is never assigned still
        // reads back as null.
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

    /// <summary>
    /// This is nullable, so leaving it unset differs from an explicit false.
    /// </summary>
    public bool? WithPersonalization { get; set; }
  }
}
