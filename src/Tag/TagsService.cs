using System.Collections.Generic;
using Quanevio.Common.Model;
using Quanevio.Common.Service;
using Quanevio.Http;

namespace Quanevio.Tag
{
    /// <summary>
    /// Create, read, update, delete and list for the site's tags; a tag is addressed by its tag
    /// text.
    /// </summary>
    public class TagsService : AbstractService
    {
        private const string TAGS_SITE_URI = "/v1/{site}/tags";
        /// <summary>
        /// {tagTag} takes the tag text itself, so a tag is addressed by its text, not by an id.
        /// </summary>
        private const string TAGS_TAG_URI = "/v1/{site}/tags/{tagTag}";

        public TagsService(HttpClient client) : base(client)
        {
        }

        public IList<TagDto> GetTags(string siteUrl)
        {
            return GetTags(siteUrl, new RequestOptions());
        }

        public IList<TagDto> GetTags(string siteUrl, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetSiteUrl(TAGS_SITE_URI, siteUrl);
            return client.Request<List<TagDto>>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public TagDto Get(string siteUrl, string tag)
        {
            return Get(siteUrl, tag, new RequestOptions());
        }

        public TagDto Get(string siteUrl, string tag, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetTagTagUrl(TAGS_TAG_URI, siteUrl, tag);
            return client.Request<TagDto>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public TagDto Create(string siteUrl, TagRequestData data)
        {
            return Create(siteUrl, data, new RequestOptions());
        }

        public TagDto Create(string siteUrl, TagRequestData data, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetSiteUrl(TAGS_SITE_URI, siteUrl);
            // Posted to the collection path, not to a per-tag path.
            return client.Request<TagDto>(url, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }

        public TagDto Update(string siteUrl, string tag, TagRequestData data)
        {
            return Update(siteUrl, tag, data, new RequestOptions());
        }

        public TagDto Update(string siteUrl, string tag, TagRequestData data, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetTagTagUrl(TAGS_TAG_URI, siteUrl, tag);
            // PUT to the tag's current text; data carries the new values.
            return client.Request<TagDto>(url, DefaultHttpClient.HttpMethod.PUT, data, requestOptions);
        }

        public ResponseStatus Delete(string siteUrl, string tag)
        {
            return Delete(siteUrl, tag, new RequestOptions());
        }

        public ResponseStatus Delete(string siteUrl, string tag, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetTagTagUrl(TAGS_TAG_URI, siteUrl, tag);
            // Read back as a ResponseStatus, not a TagDto.
            return client.Request<ResponseStatus>(url, DefaultHttpClient.HttpMethod.DELETE, requestOptions);
        }

        /// <summary>
        /// Plain factory; the caller fills in the returned object before Create or Update.
        /// </summary>
        public TagRequestData NewTagRequestData()
        {
            return new TagRequestData();
        }
    }
}
