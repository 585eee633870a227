using Quanevio.Serialisation;

namespace Quanevio.Analytics
{
    /// <summary>
    /// An analytics report; the type string selects the concrete report class.
    /// </summary>
    [ChildType(DtoType = typeof(AnalyticsBehaviourAttrs), StringValue = "behaviour")]
    [ChildType(DtoType = typeof(AnalyticsPointAttrs), StringValue = "point")]
    [ChildType(DtoType = typeof(AnalyticsRewardAttrs), StringValue = "reward")]
    [ChildType(DtoType = typeof(AnalyticsUserAttrs), StringValue = "user")]
    public interface AnalyticsAttrs
    {
        string Type { get; }
    }
}
