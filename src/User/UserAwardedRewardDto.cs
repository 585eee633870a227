/*
 * A reward as awarded to one user: how many times and when it was given, its expiry state, and the
 * gifters and source activities behind it. All properties are plain, so every one is written.
 */
using System.Collections.Generic;

using Quanevio.Common.Model;

namespace Quanevio.User
{
    public class UserAwardedRewardDto
    {
        public string Id { get; set; }

        public long? AwardedCounter { get; set; }

        public IList<string> AwardedOn { get; set; }

        public AwardedRewardDto Awarded { get; set; }

        public string ExpiryOn { get; set; }

        public bool? IsExpired { get; set; }

        public bool? HasExpiration { get; set; }

        public IList<GifterDto> Gifters { get; set; }

        public IList<SourceActivityDto> Sources { get; set; }
    }
}
