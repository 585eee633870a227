/*
 * Activity as returned by the service. It inherits the tracked url, reason, content, target and
 * attrs from AbstractActivity and adds plain properties for ids, timestamps, state, awards,
 * points, coupons, tags and the user. These added auto-properties do not touch InitialisedFields.
 */
using System.Collections.Generic;
using Quanevio.Common.Model;
using Quanevio.Serialisation;
using Quanevio.Tag;
using Quanevio.User;
using Newtonsoft.Json;

namespace Quanevio.Activity
{
	public class ActivityDto : AbstractActivity, AggregateDto, HasTags
    {
        public ActivityDto()
        {
        }

        public string Id { get; set; }

        public string UserId { get; set; }

        public string SystemActivity { get; set; }

        public UserTagsDto UserTags { get; set; }

        /// <summary>
        /// Awarded entries are serialised through QuanevioJsonConverter, as Attrs is in the base
        /// class.
        /// </summary>
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public IList<AwardedDto> Awarded { get; set; }

        public IList<string> RewardIds { get; set; }

        public string CreatedOn { get; set; }

        public string ModifiedOn { get; set; }

        public string RejectedReason { get; set; }

        public string State { get; set; }

        public IList<AwardedPointDto> Points { get; set; }

        public IList<AwardedCouponDto> Coupons { get; set; }

        public IList<string> TagIds { get; set; }

        public IList<TagDto> Tags { get; set; }

        public UserDto User { get; set; }
    }
}
