using System.Collections.Generic;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Reward
{
    /// <summary>
    /// The reward kinds; each has a fixed type, which is recorded as set so it is always sent.
    /// </summary>
    public class LevelAttrs : RewardAttrs
    {
        /// <summary>
        /// Kept out of the JSON; it lists which fields count as set.
        /// </summary>
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public LevelAttrs()
        {
            // Type is get-only and never assigned, so it is recorded at construction to count as
            // set. Each reward kind below repeats this.
            InitialisedFields.Add("type");
        }

        /// <summary>
        /// The string is fixed per class; choosing the class is what chooses the reward kind.
        /// </summary>
        public string Type
        {
            get { return "level"; }
        }
    }

    public class MissionAttrs : RewardAttrs
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public MissionAttrs()
        {
            InitialisedFields.Add("type");
        }

        public string Type
        {
            get { return "mission"; }
        }
    }

    public class AchievementAttrs : RewardAttrs
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public AchievementAttrs()
        {
            InitialisedFields.Add("type");
        }

        public string Type
        {
            get { return "achievement"; }
        }
    }

    public class GiftAttrs : RewardAttrs
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public GiftAttrs()
        {
            InitialisedFields.Add("type");
        }

        public string Type
        {
            get { return "gift"; }
        }
    }
}
