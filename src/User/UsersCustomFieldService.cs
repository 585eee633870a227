using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.Common.Service;
using Quanevio.Http;
using Quanevio.User;

namespace Quanevio.User
{
    /// <summary>
    /// Adds, updates and deletes a user's custom fields. Each write returns the user as the service
    /// sends it back after the change.
    /// </summary>
    public class UsersCustomFieldService : AbstractService
    {
        private const string USER_CUSTOM_URI = "/v1/{site}/users/{uuid}/custom_fields";
        /// <summary>
        /// Image values go to their own subpath as a separate request type. Plain values go to the
        /// base custom_fields path.
        /// </summary>
        private const string USER_CUSTOM_IMAGE_URI = "/v1/{site}/users/{uuid}/custom_fields/image";

        internal UsersCustomFieldService (HttpClient client) : base(client) { }

        /// <summary>
        /// Adds one or many custom fields to the user.
        /// </summary>
        /// <param name="siteUrl">Mandatory site url.</param>
        /// <param name="uuid">Mandatory user id.</param>
        /// <param name="data">Mandatory custom field.</param>
        /// <returns>Updated User</returns>
        public UserDto AddCustomFields(string siteUrl, string uuid, CustomFieldValueRequestData data)
        {
            UserCustomFieldOptions options = new UserCustomFieldOptions()
            {
                SiteUrl = siteUrl,
                Uuid = uuid
            };
            return this.AddCustomFields(options, data);
        }

        /// <summary>
        /// Adds one or many custom fields to the user.
        /// </summary>
        /// <param name="options">Mandatory parameters.</param>
        /// <param name="data">Mandatory custom field.</param>
        /// <returns>Updated User</returns>
        public UserDto AddCustomFields(UserCustomFieldOptions options, CustomFieldValueRequestData data)
        {
            return this.AddCustomFields(options, data, new RequestOptions());
        }

        /// <summary>
        /// Adds one or many custom fields to the user.
        /// </summary>
        /// <param name="options">Mandatory parameters.</param>
        /// <param name="data">Mandatory custom field.</param>
        /// <param name="requestOptions">API Options</param>
        /// <returns>Updated User</returns>
        public UserDto AddCustomFields(UserCustomFieldOptions options, CustomFieldValueRequestData data, RequestOptions requestOptions)
        {
            // Add, update and delete share one request shape. POST, PUT and DELETE are the only
            // thing that sets them apart, so the method passed to ModCustomFields decides what the
            // server does.
            return this.ModCustomFields(DefaultHttpClient.HttpMethod.POST, options, data, requestOptions);
        }

        /// <summary>
        /// Updates the value of one or many custom fields of a user.
        /// </summary>
        /// <param name="siteUrl">Mandatory site url.</param>
        /// <param name="uuid">Mandatory user id.</param>
        /// <param name="data">Mandatory custom field.</param>
        /// <returns>Updated User</returns>
        public UserDto UpdateCustomFields(string siteUrl, string uuid, CustomFieldValueRequestData data)
        {
            // Built the same way as the add and delete shortcuts. Any extra option has to be set
            // through the options overload.
            UserCustomFieldOptions options = new UserCustomFieldOptions()
            {
                SiteUrl = siteUrl,
                Uuid = uuid
            };
            return this.UpdateCustomFields(options, data);
        }

        /// <summary>
        /// Updates the value of one or many custom fields of a user.
        /// </summary>
        /// <param name="options">Mandatory parameters.</param>
        /// <param name="data">Mandatory custom field.</param>
        /// <returns>Updated User</returns>
        public UserDto UpdateCustomFields(UserCustomFieldOptions options, CustomFieldValueRequestData data)
        {
            return this.UpdateCustomFields(options, data, new RequestOptions());
        }

        /// <summary>
        /// Updates the value of one or many custom fields of a user.
        /// </summary>
        /// <param name="options">Mandatory parameters.</param>
        /// <param name="data">Mandatory custom field.</param>
        /// <param name="requestOptions">API Options</param>
        /// <returns>Updated User</returns>
        public UserDto UpdateCustomFields(UserCustomFieldOptions options, CustomFieldValueRequestData data, RequestOptions requestOptions)
        {
            return this.ModCustomFields(DefaultHttpClient.HttpMethod.PUT, options, data, requestOptions);
        }

        /// <summary>
        /// Deletes the value of one or many user custom fields.
        /// </summary>
        /// <param name="siteUrl">Mandatory site url.</param>
        /// <param name="uuid">Mandatory user id.</param>
        /// <param name="data">Mandatory custom field.</param>
        /// <returns>Updated User</returns>
        public UserDto DeleteCustomFields(string siteUrl, string uuid, CustomFieldValueRequestData data)
        {
            UserCustomFieldOptions options = new UserCustomFieldOptions()
            {
                SiteUrl = siteUrl,
                Uuid = uuid
            };
            return this.DeleteCustomFields(options, data);
        }

        /// <summary>
        /// Deletes the value of one or many user custom fields.
        /// </summary>
        /// <param name="options">Mandatory parameters.</param>
        /// <param name="data">Mandatory custom field.</param>
        /// <returns>Updated User</returns>
        public UserDto DeleteCustomFields(UserCustomFieldOptions options, CustomFieldValueRequestData data)
        {
            return this.DeleteCustomFields(options, data, new RequestOptions());
        }

        /// <summary>
        /// Deletes the value of one or many user custom fields.
        /// </summary>
        /// <param name="options">Mandatory parameters.</param>
        /// <param name="data">Mandatory custom field.</param>
        /// <param name="requestOptions">API Options</param>
        /// <returns>Updated User</returns>
        public UserDto DeleteCustomFields(UserCustomFieldOptions options, CustomFieldValueRequestData data, RequestOptions requestOptions)
        {
            // The delete still sends the custom field data as the body. The fields to remove are
            // named there and not in the path.
            return this.ModCustomFields(DefaultHttpClient.HttpMethod.DELETE, options, data, requestOptions);
        }

        /// <summary>
        /// Do the modifying call
        /// </summary>
        /// <param name="method">HTTP method.</param>
        /// <param name="options">Mandatory parameters.</param>
        /// <param name="data">Mandatory custom field.</param>
        /// <param name="requestOptions">API Options.</param>
        /// <returns>User</returns>
        private UserDto ModCustomFields(DefaultHttpClient.HttpMethod method, UserCustomFieldOptions options, CustomFieldValueRequestData data, RequestOptions requestOptions)
        {
            // Only personalization is added to the query. All field content travels in the body.
            APIUrlBuilder builder = new APIUrlBuilder().SetUuidUrl(USER_CUSTOM_URI, options.SiteUrl, options.Uuid)
                .withPersonalization(options.WithPersonalization);

            // This overload sends data as the request body, unlike the body-less GETs in the other
            // services.
            return this.client.Request<UserDto>(builder, method, data, requestOptions);
        }

        /// <summary>
        /// Adds an image custom fields to the user.
        /// </summary>
        /// <param name="options">Mandatory parameters.</param>
        /// <param name="data">Mandatory custom field.</param>
        /// <param name="image">Mandatory image custom field.</param>
        /// <returns>Updated User</returns>
        public UserDto AddCustomField(UserCustomFieldOptions options, Common.Model.CustomFieldValueDto data, ImageRequestData image)
        {
            // There is no siteUrl/uuid shortcut for image fields; callers must build
            // UserCustomFieldOptions themselves.
            return this.AddCustomField(options, data, image, new RequestOptions());
        }

        /// <summary>
        /// Adds an image custom fields to the user.
        /// </summary>
        /// <param name="options">Mandatory parameters.</param>
        /// <param name="data">Mandatory custom field.</param>
        /// <param name="image">Mandatory image custom field.</param>
        /// <param name="requestOptions">API Options</param>
        /// <returns>Updated User</returns>
        public UserDto AddCustomField(UserCustomFieldOptions options, Common.Model.CustomFieldValueDto data, ImageRequestData image, RequestOptions requestOptions)
        {
            // The field value is attached to the image request before sending. This mutates the
            // caller's ImageRequestData, so reusing that object carries this value into the next
            // call.
            image.Data = data;

            APIUrlBuilder builder = new APIUrlBuilder().SetUuidUrl(USER_CUSTOM_IMAGE_URI, options.SiteUrl, options.Uuid)
                .withPersonalization(options.WithPersonalization);

            // Always POST; there is no update or delete path for image fields in this class.
            return this.client.Request<UserDto>(builder, DefaultHttpClient.HttpMethod.POST, image, requestOptions);
        }

    }
}
