/*
 * Holds a user id, which its setter rejects when null or empty, with stats and personalization
 * switches and a list of property names for fetching one user by id.
 */
namespace Quanevio.User
{
  using System.Collections.Generic;
  using Quanevio.Common.Option;

  public class UserGetByIdOptions : ServiceOptions{
    private string userId;
    public string UserId
    {
      get { return this.userId; }
      set
      {
        if (string.IsNullOrEmpty(value))
        {
          throw new System.ArgumentException("userId must not be null");
        }
        this.userId = value;
      }
    }

    private string siteUrl;
    public bool WithStats{ get; set; }
    public bool WithPersonalization{ get; set; }
    public IList<string> Properties { get; set; }
  }
}
