/*
 * A user's rewards, split into those already awarded and those still available to earn.
 */
using System.Collections.Generic;

using Quanevio.Reward;

namespace Quanevio.User
{
    public class UserRewardsDto
    {
        public IList<UserAwardedRewardDto> Completed { get; set; }

        public IList<RewardDto> Available { get; set; }
    }
}
