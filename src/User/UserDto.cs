/*
 * The user model returned by the API. It adds data such as id, timestamps, level, stats and tags
 * to the shared user fields. Only the inherited fields are tracked in InitialisedFields, so the
 * properties declared here are always written.
 */
using System;
using System.Collections.Generic;

using Quanevio.Common.Model;
using Quanevio.Tag;

namespace Quanevio.User
{
    public class UserDto : AbstractUser, AggregateDto, HasTags
    {
        public string Id { get; set; }

        public ImageDto Image { get; set; }

        public string CreatedOn { get; set; }

        public string LastSeenOn { get; set; }

        public string LastActivityOn { get; set; }

        public string MemberSince { get; set; }
        
        [Obsolete("This property will be removed in a future release")]
        public IList<UserPointsDto> Points { get; set; }

        /// <summary>
        /// Scans Points in order and returns the first entry whose PointId equals pointId, using
        /// ordinal comparison. It returns null when Points is null or nothing matches, and a null
        /// pointId matches an entry whose PointId is null.
        /// </summary>
        [Obsolete("This property will be removed in a future release")]
        public UserPointsDto GetPoint(string pointId)
        {
            if (Points == null)
            {
                return null;
            }

            foreach (var userPointsDto in Points)
            {
                if (StringUtils.Equals(userPointsDto.PointId, pointId))
                {
                    return userPointsDto;
                }
            }

            return null;
        }

        public bool? Blacklisted { get; set; }

        public AwardedRewardDto Level { get; set; }

        public AwardedRewardDto LastReward { get; set; }

        public UserStatsDto Stats { get; set; }

        public IList<string> TagIds { get; set; }

        public IList<TagDto> Tags { get; set; }
    }
}
