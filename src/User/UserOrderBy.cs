/*
 * Defines a fixed set of user sort keys as shared static instances, each wrapping the string it
 * stands for. The constructor is private and the class is sealed, so code elsewhere can only pick
 * among these fields and cannot create new keys. List and search options hold one of these
 * instances as their OrderBy.
 */
namespace Quanevio.User
{
  using Quanevio.Common.Option;

  public sealed class UserOrderBy : OrderBy
  {
    public static readonly UserOrderBy Uuid = new UserOrderBy("uuid");
    public static readonly UserOrderBy Email = new UserOrderBy("email");
    public static readonly UserOrderBy CreatedOn = new UserOrderBy("createdOn");
    public static readonly UserOrderBy FirstName = new UserOrderBy("firstName");
    public static readonly UserOrderBy LastName = new UserOrderBy("lastName");
    public static readonly UserOrderBy Rewards = new UserOrderBy("rewards");
    public static readonly UserOrderBy Levels = new UserOrderBy("levels");
    public static readonly UserOrderBy Missions = new UserOrderBy("missions");
    public static readonly UserOrderBy Achievements = new UserOrderBy("achievements");
    public static readonly UserOrderBy Gifts = new UserOrderBy("gifts");
    public static readonly UserOrderBy Coupons = new UserOrderBy("coupons");
    public static readonly UserOrderBy Activities = new UserOrderBy("activities");
    public static readonly UserOrderBy IsMember = new UserOrderBy("isMember");
    public static readonly UserOrderBy LastSeenOn = new UserOrderBy("lastSeenOn");
    public static readonly UserOrderBy MemberSince = new UserOrderBy("memberSince");

    /// <summary>
    /// Set once in the constructor and returned unchanged by Value; for example, LastSeenOn.Value
    /// is "lastSeenOn".
    /// </summary>
    private readonly string value;

    /// <summary>
    /// Private, so the static fields above are the only instances that can exist.
    /// </summary>
    private UserOrderBy(string value) : base()
    {
      this.value = value;
    }

    public string Value
    {
      get { return this.value; }
    }
}
}
