/*
 * Leaderboard attribute contract that tracks initialised fields; its ChildType attributes pair
 * behaviour and point with concrete attribute types.
 */
using Quanevio.Common.Model;
using Quanevio.Serialisation;

namespace Quanevio.Leaderboard
{
    [ChildType(DtoType = typeof(LeaderboardBehaviourAttrs), StringValue = "behaviour")]
    [ChildType(DtoType = typeof(LeaderboardPointAttrs), StringValue = "point")]
    public interface LeaderboardAttrs : HasInitialisedData
    {
        string Type { get; }
    }
}
