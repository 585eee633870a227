/*
 * Client for the notification endpoints. Each public method builds an APIUrlBuilder from a URI
 * template plus option values, then hands it to the inherited client with an HTTP method and
 * RequestOptions. The shorter overloads wrap their arguments in an options object or a new
 * RequestOptions and delegate to the fullest overload, so only that overload in each group calls
 * the client. Reads use GET and clearing uses POST.
 */
using System.Collections.Generic;
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.Common.Service;
using Quanevio.Http;

namespace Quanevio.Notification
{
    public class NotificationsService : AbstractService
    {
        private const string NOTIFICATIONS_ACTIVITY_ID_URI = "/v1/notifications/activity/{id}";
        private const string NOTIFICATIONS_ID_URI = "/v1/notifications/{id}";
        private const string CLEAR_NOTIFICATIONS_ID_URI = "/v1/notifications/{id}/clear";
        private const string CLEAR_NOTIFICATIONS_URI = "/v1/notifications/clear";
        private const string NOTIFICATIONS_SITE_URI = "/v1/{site}/notifications";

        public NotificationsService(HttpClient client) : base(client)
        {
        }

        public IList<NotificationDto> GetByActivityId(string activityId)
        {
            // The object initialiser runs the ActivityId setter, so a null or empty id throws
            // ArgumentException before any request is made.
            var options = new NotificationGetListByActivityIdOptions
            {
                ActivityId = activityId
            };
            return GetByActivityId(options);
        }

        public IList<NotificationDto> GetByActivityId(NotificationGetListByActivityIdOptions options)
        {
            return GetByActivityId(options, new RequestOptions());
        }

        public IList<NotificationDto> GetByActivityId(NotificationGetListByActivityIdOptions options,
            RequestOptions requestOptions)
        {
            // WithActivities is false when the caller never set it. A null options argument throws
            // NullReferenceException at options.ActivityId.
            var url = new APIUrlBuilder()
                .SetIdOnlyUrl(NOTIFICATIONS_ACTIVITY_ID_URI, options.ActivityId)
                .withActivities(options.WithActivities);

            return client.Request<List<NotificationDto>>(url, DefaultHttpClient.HttpMethod.GET,
                requestOptions);
        }

        public NotificationDto Get(string notificationId)
        {
            // As in GetByActivityId(string), the NotificationId setter throws for a null or empty
            // id before any request.
            var options = new NotificationGetOptions
            {
                NotificationId = notificationId
            };
            return Get(options);
        }
        
        public NotificationDto Get(NotificationGetOptions options)
        {
            return Get(options, new RequestOptions());
        }

        public NotificationDto Get(NotificationGetOptions options, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetIdOnlyUrl(NOTIFICATIONS_ID_URI, options.NotificationId)
                .withActivities(options.WithActivities);

            return client.Request<NotificationDto>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public ResponseStatus Clear(string notificationId)
        {
            return Clear(notificationId, new RequestOptions());
        }

        /// <summary>
        /// The id goes straight to the URL builder without an options setter, and the POST carries
        /// no body.
        /// </summary>
        public ResponseStatus Clear(string notificationId, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetIdOnlyUrl(CLEAR_NOTIFICATIONS_ID_URI, notificationId);
            return client.Request<ResponseStatus>(url, DefaultHttpClient.HttpMethod.POST, requestOptions);
        }

        public ResponseStatus Clear(ClearNotificationsRequestData data)
        {
            return Clear(data, new RequestOptions());
        }

        /// <summary>
        /// Clears several notifications in one call. The ids travel in the POST body to the
        /// collection clear URI, not in the path.
        /// </summary>
        public ResponseStatus Clear(ClearNotificationsRequestData data, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetUrl(CLEAR_NOTIFICATIONS_URI);
            return client.Request<ResponseStatus>(url, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }


        public IList<NotificationDto> GetNotifications(string siteUrl)
        {
            // Building the options here makes a null or empty siteUrl throw ArgumentException
            // before any request.
            var options = new NotificationGetListOptions
            {
                SiteUrl = siteUrl,
            };
            return GetNotifications(options, new RequestOptions());
        }

        public IList<NotificationDto> GetNotifications(NotificationGetListOptions options)
        {
            return GetNotifications(options, new RequestOptions());
        }

        public IList<NotificationDto> GetNotifications(NotificationGetListOptions options,
            RequestOptions requestOptions)
        {
            // All filters are chained on one builder. A null options argument throws
            // NullReferenceException at the first property read.
            var url = new APIUrlBuilder()
                .SetSiteUrl(NOTIFICATIONS_SITE_URI, options.SiteUrl)
                .tags(options.Tags)
                .tagsJoin(options.TagsJoin)
                .tagUuid(options.TagUuid)
                .page(options.Page)
                .count(options.Count)
                .withActivities(options.WithActivities);

            return client.Request<List<NotificationDto>>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }
    }
}
