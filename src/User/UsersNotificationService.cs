using Quanevio.Common.Service;
using Quanevio.Http;
using Quanevio.Notification;

namespace Quanevio.User
{
    /// <summary>
    /// Lists a user's notifications and clears the unread ones.
    /// </summary>
    public class UsersNotificationService : AbstractService
    {
        private const string USER_NOTIFICATIONS_URI = "/v1/{site}/users/{uuid}/notifications";
        /// <summary>
        /// Clearing is a POST on its own subpath and not a DELETE on the notifications list.
        /// </summary>
        private const string USER_CLEAR_NOTIFICATIONS_URI = "/v1/{site}/users/{uuid}/notifications/clear";

        internal UsersNotificationService (HttpClient client) : base(client) { }

        /// <summary>
        /// Retrieves notifications sent to an user.
        /// </summary>
        /// <param name="siteUrl">Mandatory site url.</param>
        /// <param name="uuid">Mandatory user id.</param>
        /// <returns>List of Notification</returns>
        public System.Collections.Generic.IList<NotificationDto> GetNotifications(string siteUrl, string uuid)
        {
            UserGetNotificationsOptions options = new UserGetNotificationsOptions()
            {
                SiteUrl = siteUrl,
                Uuid = uuid
            };
            return this.GetNotifications(options);
        }

        /// <summary>
        /// Retrieves notifications sent to an user.
        /// </summary>
        /// <param name="options">UserGetNotificationsOptions</param>
        /// <returns>List of Notification</returns>
        public System.Collections.Generic.IList<NotificationDto> GetNotifications(UserGetNotificationsOptions options)
        {
            return this.GetNotifications(options, new RequestOptions());
        }

        /// <summary>
        /// Retrieves notifications sent to an user.
        /// </summary>
        /// <param name="options">UserGetNotificationsOptions</param>
        /// <param name="requestOptions">RequestOptions</param>
        /// <returns>List of Notification</returns>
        public System.Collections.Generic.IList<NotificationDto> GetNotifications(UserGetNotificationsOptions options, RequestOptions requestOptions)
        {
            // WithActivities and WithRead change what the list includes. Both are passed as set on
            // the options.
            APIUrlBuilder builder = new APIUrlBuilder().SetUuidUrl(USER_NOTIFICATIONS_URI, options.SiteUrl, options.Uuid)
                .page(options.Page)
                .count(options.Count)
                .tags(options.Tags)
                .tagsJoin(options.TagsJoin)
                .withPersonalization(options.WithPersonalization)
                .withActivities(options.WithActivities)
                .withRead(options.WithRead);

            return this.client.Request<System.Collections.Generic.List<NotificationDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Clear all the user unread notifications.
        /// </summary>
        /// <param name="siteUrl">Mandatory site url.</param>
        /// <param name="uuid">Mandatory user id.</param>
        public Common.Model.ResponseStatus ClearNotifications(string siteUrl, string uuid)
        {
            return this.ClearNotifications(siteUrl, uuid, new RequestOptions());
        }

        /// <summary>
        /// Clear all the user unread notifications.
        /// </summary>
        /// <param name="siteUrl">Mandatory site url.</param>
        /// <param name="uuid">Mandatory user id.</param>
        /// <param name="requestOptions">RequestOptions</param>
        public Common.Model.ResponseStatus ClearNotifications(string siteUrl, string uuid, RequestOptions requestOptions)
        {
            // Takes raw siteUrl and uuid with no options object, since the clear call has no query
            // parameters.
            APIUrlBuilder builder = new APIUrlBuilder().SetUuidUrl(USER_CLEAR_NOTIFICATIONS_URI, siteUrl, uuid);

            // Sent without a body. The result reports only the outcome status, not the
            // notifications affected.
            return this.client.Request<Common.Model.ResponseStatus>(builder, DefaultHttpClient.HttpMethod.POST, requestOptions);
        }
    }
}
