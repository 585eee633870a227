/*
 * Reward attribute contract that tracks initialised fields; its ChildType attributes pair level,
 * mission, achievement and gift with the concrete attribute types of matching names.
 */
using Quanevio.Common.Model;
using Quanevio.Serialisation;

namespace Quanevio.Reward
{
    [ChildType(DtoType = typeof(LevelAttrs), StringValue = "level")]
    [ChildType(DtoType = typeof(MissionAttrs), StringValue = "mission")]
    [ChildType(DtoType = typeof(AchievementAttrs), StringValue = "achievement")]
    [ChildType(DtoType = typeof(GiftAttrs), StringValue = "gift")]
    public interface RewardAttrs : HasInitialisedData
    {
        string Type { get; }
    }
}
