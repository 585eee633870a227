using Quanevio.Common.Service;
using Quanevio.Http;
using Quanevio.User;
using System.Collections.Generic;

namespace Quanevio.User
{
    /// <summary>
    /// Wraps the visitor blacklist endpoints for one site. Instances are created only inside the
    /// library through the internal constructor, and every call goes through the shared HttpClient
    /// held by AbstractService.
    /// </summary>
    public class UsersBlacklistService : AbstractService
    {
        /// <summary>
        /// The list endpoint is addressed by site alone. Adding or removing one user needs the uuid
        /// form below, so these two templates must not be swapped.
        /// </summary>
        private const string USER_BLACKLIST_URI = "/v1/{site}/users/blacklist";
        private const string USER_BLACKLIST_UUID_URI = "/v1/{site}/users/blacklist/{uuid}";

        /// <summary>
        /// Internal so that callers get this service from the library rather than wiring their own
        /// HttpClient to it.
        /// </summary>
        internal UsersBlacklistService (HttpClient client) : base(client) { }

        /// <summary>
        /// Add an user to the visitor blacklist.
        /// </summary>
        /// <param name="siteUrl">Current site url (mandatory).</param>
        /// <param name="uuid">User uuid.</param>
        /// <returns>ResponseStatus</returns>
        /// <exception cref="QuanevioException"></exception>
        public Common.Model.ResponseStatus AddToBlacklist(string siteUrl, string uuid)
        {
            // A fresh RequestOptions per call means the defaults apply. Options are never shared
            // between calls.
            return this.AddToBlacklist(siteUrl, uuid, new RequestOptions());
        }

        /// <summary>
        /// Add an user to the visitor blacklist.
        /// </summary>
        /// <param name="siteUrl">Current site url (mandatory).</param>
        /// <param name="uuid">User uuid.</param>
        /// <param name="requestOptions">Option override</param>
        /// <returns>ResponseStatus</returns>
        /// <exception cref="QuanevioException"></exception>
        public Common.Model.ResponseStatus AddToBlacklist(string siteUrl, string uuid, RequestOptions requestOptions)
        {
            // Add and remove build the same URL and differ only in the HTTP method. The POST here
            // and the DELETE in RemoveFromBlacklist carry the whole meaning of each call.
            APIUrlBuilder builder = new APIUrlBuilder().SetUuidUrl(USER_BLACKLIST_UUID_URI, siteUrl, uuid);

            // No body is sent; the target user is identified by the path alone.
            return this.client.Request<Common.Model.ResponseStatus>(builder, DefaultHttpClient.HttpMethod.POST, requestOptions);
        }

        /// <summary>
        /// Remove an user to the visitor blacklist.
        /// </summary>
        /// <param name="siteUrl">Current site url (mandatory).</param>
        /// <param name="uuid">User uuid</param>
        /// <returns>ResponseStatus</returns>
        /// <exception cref="QuanevioException"></exception>
        public Common.Model.ResponseStatus RemoveFromBlacklist(string siteUrl, string uuid)
        {
            return this.RemoveFromBlacklist(siteUrl, uuid, new RequestOptions());
        }

        /// <summary>
        /// Remove an user to the visitor blacklist.
        /// </summary>
        /// <param name="siteUrl">Current site url (mandatory).</param>
        /// <param name="uuid">User uuid</param>
        /// <param name="requestOptions">Option override</param>
        /// <returns>ResponseStatus</returns>
        /// <exception cref="QuanevioException"></exception>
        public Common.Model.ResponseStatus RemoveFromBlacklist(string siteUrl, string uuid, RequestOptions requestOptions)
        {
            APIUrlBuilder builder = new APIUrlBuilder().SetUuidUrl(USER_BLACKLIST_UUID_URI, siteUrl, uuid);

            return this.client.Request<Common.Model.ResponseStatus>(builder, DefaultHttpClient.HttpMethod.DELETE, requestOptions);
        }

        /// <summary>
        /// Get a list of User blacklisted by the site.
        /// </summary>
        /// <param name="siteUrl">Current site url (mandatory).</param>
        /// <returns>List of UserDto blacklisted items</returns>
        /// <exception cref="QuanevioException"></exception>
        public IList<UserDto> GetBlacklistedUsers(string siteUrl)
        {
            // Only the site is set here. Page, count, tags and properties keep whatever defaults
            // UserBlacklistGetListOptions gives them.
            UserBlacklistGetListOptions options = new UserBlacklistGetListOptions()
            {
                SiteUrl = siteUrl
            };
            return this.GetBlacklistedUsers(options);
        }

        /// <summary>
        /// Get a list of User blacklisted by the site.
        /// </summary>
        /// <param name="options">Option object.</param>
        /// <returns>List of UserDto blacklisted items</returns>
        /// <exception cref="QuanevioException"></exception>
        public IList<UserDto> GetBlacklistedUsers(UserBlacklistGetListOptions options)
        {
            return this.GetBlacklistedUsers(options, new RequestOptions());
        }

        /// <summary>
        /// Get a list of User blacklisted by the site.
        /// </summary>
        /// <param name="options">Option object.</param>
        /// <param name="requestOptions">Option object.</param>
        /// <returns>List of UserDto blacklisted items</returns>
        /// <exception cref="QuanevioException"></exception>
        public IList<UserDto> GetBlacklistedUsers(UserBlacklistGetListOptions options, RequestOptions requestOptions)
        {
            // Each query setter gets the option value as it stands, including unset ones. Whether
            // an unset value is left out of the query is up to APIUrlBuilder.
            APIUrlBuilder builder = new APIUrlBuilder().SetSiteUrl(USER_BLACKLIST_URI, options.SiteUrl)
                .page(options.Page)
                .count(options.Count)
                .tags(options.Tags)
                .tagsJoin(options.TagsJoin)
                .props(options.Properties);

            // The list is deserialized as a concrete List and returned through the IList
            // interface.
            return this.client.Request<List<UserDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }
    }
}
