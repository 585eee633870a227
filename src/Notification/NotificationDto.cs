/*
 * A notification as returned by NotificationsService, with its activity, source and award details.
 * Awarded is the only property here with a custom converter.
 */
using Quanevio.Activity;
using Quanevio.Common.Model;
using Quanevio.Serialisation;
using Newtonsoft.Json;

namespace Quanevio.Notification
{
    public class NotificationDto : AggregateDto
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public ActivityDto Activity { get; set; }
        public SourceActivityDto Source { get; set; }
        public string CreatedOn { get; set; }
        /// <summary>
        /// Nullable, so a notification that has no read flag stays null instead of reading as
        /// false.
        /// </summary>
        public bool? IsRead { get; set; }

        /// <summary>
        /// Awarded goes through QuanevioJsonConverter rather than default deserialisation.
        /// </summary>
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public AwardedDto Awarded { get; set; }
    }
}
