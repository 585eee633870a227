/*
 * Option sets for the three notification reads. Each class checks its identifying value in the
 * setter, and the service reads these properties to build the request URL.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Option;

namespace Quanevio.Notification
{
    public class NotificationGetListByActivityIdOptions : ServiceOptions
    {
        private string activityId;
        public string ActivityId
        {
            get => activityId;
            set
            {
                // IsNullOrEmpty rejects both null and "", so an empty id also throws here. An
                // instance whose ActivityId is never assigned still holds null, because the check
                // runs only in the setter.
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException("activityId must not be null");
                activityId = value;
            }
        }

        public bool WithActivities { get; set; }
    }

    public class NotificationGetListOptions : ServiceOptions
    {
        private string siteUrl;

        public string SiteUrl
        {
            get => siteUrl;
            set
            {
                // Same check as ActivityId: a null or empty value throws ArgumentException.
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException("siteUrl must not be null");
                siteUrl = value;
            }
        }

        /// <summary>
        /// When they are not set, Page and Count are 0 and the tag values are null. They are passed
        /// to the URL builder as they stand.
        /// </summary>
        public int Page { get; set; }
        public int Count { get; set; }
        public IList<string> Tags { get; set; }
        public string TagsJoin { get; set; }
        public string TagUuid { get; set; }
        public bool WithActivities { get; set; }
    }

    public class NotificationGetOptions : ServiceOptions
    {
        private string notificationId;
        public string NotificationId
        {
            get => notificationId;
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException("notificationId must not be null");
                notificationId = value;
            }
        }

        public bool WithActivities { get; set; }
    }
}
