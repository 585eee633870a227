using Quanevio.Common.Model;
using Quanevio.Point;
using Quanevio.Tag;
using System.Collections.Generic;

namespace Quanevio.Leaderboard
{
    /// <summary>
    /// Payload representing a leaderboard.
    /// </summary>
    public class LeaderboardDto : AbstractLeaderboard, AggregateDto, HasTags
    {
        /// <summary>
        /// Needed for JSON deserialisation of responses.
        /// </summary>
        public LeaderboardDto() { }

        /// <summary>
        /// The id of the leaderboard
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Last time the leaderboard was calculated.
        /// </summary>
        public string RankedOn { get; set; }

        /// <summary>
        /// Data about the Context User for the leaderboard, when used in a rank context
        /// </summary>
        public LeaderboardStateDto ContextUser { get; set; }

        /// <summary>
        /// Leaderboard users
        /// </summary>
        public IList<LeaderboardStateDto> Users { get; set; }

        /// <summary>
        /// Count of Leaderboard users
        /// </summary>
        public long? UserCount { get; set; }

        /// <summary>
        /// List of points used in this leaderboard.
        /// </summary>
        public IList<PointDto> Points { get; set; }

        /// <summary>
        /// List of tag ids that would be applied to the leaderboard. If not set then they will remain the same as the existing tags set on the leaderboard
        /// </summary>
        public IList<string> TagIds { get; set; }

        /// <summary>
        /// Leaderboard tags list
        /// </summary>
        public IList<TagDto> Tags { get; set; }
    }
}
