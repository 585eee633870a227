/*
 * Maps media document operations to HTTP calls on the shared client. Short overloads fill in a
 * null file or a fresh RequestOptions and forward to fuller ones. Options-based overloads check
 * that the options object is not null and unwrap MediaId into the id-based overloads, which build
 * the id route through MediaIdQuery. Create always sends a multipart FileRequestData, while Update
 * does so only when a file is given and otherwise sends the document data as a plain body.
 */
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.Common.Option;
using Quanevio.Common.Service;
using Quanevio.Http;
using Quanevio.Util;
using System.Collections.Generic;
using static Quanevio.Http.DefaultHttpClient;

namespace Quanevio.Media {

    /// <summary>
    /// Service which handles the management of media documents.
    /// </summary>
    public class MediaService : AbstractService
    {
        /// <summary>
        /// Collection route, used for listing, creating and bulk deleting.
        /// </summary>
        private const string MEDIA_URI = "/v1/media";
        private const string MEDIA_ID_URI = "/v1/media/{mediaId}";
        private const string MEDIA_KEYWORDS_URI = "/v1/media/keywords";

        /// <summary>
        /// Placeholder name that SetUrlAndPathParam substitutes; it must match "{mediaId}" in
        /// MEDIA_ID_URI.
        /// </summary>
        private const string MEDIA_ID_PARAM = "mediaId";

        /// <summary>
        /// Form field name under which the uploaded file part is sent.
        /// </summary>
        private const string FILE_FIELD_NAME = "file";

        public MediaService(HttpClient client) : base(client) { }

        /* GET methods */

        public CursorResponseEntity<MediaDocumentDto> GetMediaDocuments()
        {
            // A new MediaGetListOptions has no filters set, so this fetches the first page with
            // default paging.
            return GetMediaDocuments(new MediaGetListOptions(), new RequestOptions());
        }

        public CursorResponseEntity<MediaDocumentDto> GetMediaDocuments(MediaGetListOptions options)
        {
            return GetMediaDocuments(options, new RequestOptions());
        }

        public CursorResponseEntity<MediaDocumentDto> GetMediaDocuments(MediaGetListOptions options, RequestOptions requestOptions)
        {
            // Checked before any property of options is read.
            Preconditions.CheckNotNull(options, nameof(options));
            // Page-size and cursor parameters plus every search filter are chained onto the
            // collection route.
            var url = new APIUrlBuilder()
                .SetUrl(MEDIA_URI)
                .pageSize(options.PageSize)
                .pageAfter(options.PageAfter)
                .pageBefore(options.PageBefore)
                .query(options.Query)
                .keywords(options.Keywords)
                .mimeTypes(options.MimeTypes)
                .orientation(options.Orientation);
            // The cursor response carries the page; pass its cursor back through PageAfter or
            // PageBefore for neighbouring pages.
            return client.Request<CursorResponseEntity<MediaDocumentDto>>(url, HttpMethod.GET, requestOptions);

        }

        public IList<MediaKeywordCountDto> GetMediaKeywords()
        {
            return GetMediaKeywords(new RequestOptions());
        }

        public IList<MediaKeywordCountDto> GetMediaKeywords(RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetUrl(MEDIA_KEYWORDS_URI);
            return client.Request<List<MediaKeywordCountDto>>(url, HttpMethod.GET, requestOptions);
        }

        public MediaDocumentDto Get(string mediaId)
        {
            return Get(mediaId, new RequestOptions());
        }

        public MediaDocumentDto Get(string mediaId, RequestOptions requestOptions)
        {
            return client.Request<MediaDocumentDto>(MediaIdQuery(mediaId), HttpMethod.GET, requestOptions);
        }

        private static APIUrlBuilder MediaIdQuery(string mediaId)
        {
            // Shared by Get, Update and Delete, so all three address a document through the same
            // id route.
            return new APIUrlBuilder().SetUrlAndPathParam(MEDIA_ID_URI, MEDIA_ID_PARAM, mediaId);
        }

        public MediaDocumentDto Get(MediaGetOptions options)
        {
            return Get(options, new RequestOptions());
        }

        public MediaDocumentDto Get(MediaGetOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, nameof(options));
            // The id was checked for blank values by the MediaGetOptions setter when it was
            // assigned.
            return Get(options.MediaId, requestOptions);
        }


        public MediaDocumentDto Create(MediaDocumentRequestData data)
        {
            // A null file does not skip the multipart path; MultipartOf still builds a payload
            // without a file.
            return Create(data, null, new RequestOptions());
        }

        public MediaDocumentDto Create(MediaDocumentRequestData data, RequestOptions requestOptions)
        {
            return Create(data, null, requestOptions);
        }

        public MediaDocumentDto Create(MediaDocumentRequestData data, FileRequestData file)
        {
            return Create(data, file, new RequestOptions());
        }

        public MediaDocumentDto Create(MediaDocumentRequestData data, FileRequestData file, RequestOptions requestOptions)
        {
            // data must not be null, because MultipartOf embeds it in the multipart payload.
            Preconditions.CheckNotNull(data, nameof(data));
            var url = new APIUrlBuilder().SetUrl(MEDIA_URI);
            return client.Request<MediaDocumentDto>(url, HttpMethod.POST, MultipartOf(data, file), requestOptions);
        }

        private static FileRequestData MultipartOf(MediaDocumentRequestData data, FileRequestData file)
        {
            if (file != null)
            {
                // The caller's file is given the "file" field name and the document data, and its
                // result is sent as the body.
                return file.WithFieldName(FILE_FIELD_NAME, data);
            }
            // With no file, WithoutFile still yields a FileRequestData, so Create sends the same
            // body type either way.
            return FileRequestData.WithoutFile(FILE_FIELD_NAME, data);
        }


        public MediaDocumentDto Update(string mediaId, MediaDocumentRequestData data)
        {
            return Update(mediaId, data, null, new RequestOptions());
        }

        public MediaDocumentDto Update(string mediaId, MediaDocumentRequestData data, RequestOptions requestOptions)
        {
            return Update(mediaId, data, null, requestOptions);
        }

        public MediaDocumentDto Update(string mediaId, MediaDocumentRequestData data, FileRequestData file)
        {
            return Update(mediaId, data, file, new RequestOptions());
        }

        public MediaDocumentDto Update(string mediaId, MediaDocumentRequestData data, FileRequestData file, RequestOptions requestOptions)
        {
            // data is checked even when a file is given, because the multipart body embeds it.
            Preconditions.CheckNotNull(data, nameof(data));
            // The cast gives both branches a common RequestData type. With file null, the document
            // data alone is the PUT body; with a file, the multipart form from MultipartOf is
            // sent.
            RequestData request = (file != null) ? (RequestData)MultipartOf(data, file) : data;
            return client.Request<MediaDocumentDto>(MediaIdQuery(mediaId), HttpMethod.PUT, request, requestOptions);
        }

        public MediaDocumentDto Update(MediaUpdateOptions options, MediaDocumentRequestData data)
        {
            return Update(options, data, null, new RequestOptions());
        }

        public MediaDocumentDto Update(MediaUpdateOptions options, MediaDocumentRequestData data, RequestOptions requestOptions)
        {
            return Update(options, data, null, requestOptions);
        }

        public MediaDocumentDto Update(MediaUpdateOptions options, MediaDocumentRequestData data, FileRequestData file)
        {
            return Update(options, data, file, new RequestOptions());
        }

        public MediaDocumentDto Update(MediaUpdateOptions options, MediaDocumentRequestData data, FileRequestData file, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, nameof(options));
            // options is checked here; the id itself was checked for blank values by the
            // MediaUpdateOptions setter.
            return Update(options.MediaId, data, file, requestOptions);
        }

        public ResponseStatus Delete(string mediaId)
        {
            return Delete(mediaId, new RequestOptions());
        }

        public ResponseStatus Delete(string mediaId, RequestOptions requestOptions)
        {
            // DELETE on the id route with no body.
            return client.Request<ResponseStatus>(MediaIdQuery(mediaId), HttpMethod.DELETE, requestOptions);
        }

        public ResponseStatus Delete(MediaDeleteOptions options)
        {
            return Delete(options, new RequestOptions());
        }

        public ResponseStatus Delete(MediaDeleteOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, nameof(options));
            // Unwraps the id and reuses the string-based Delete, so both forms send the same
            // request.
            return Delete(options.MediaId, requestOptions);
        }

        public ResponseStatus DeleteMediaDocuments(DeleteRequestData data)
        {
            return DeleteMediaDocuments(data, new RequestOptions());
        }

        public ResponseStatus DeleteMediaDocuments(DeleteRequestData data, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(data, nameof(data));
            var url = new APIUrlBuilder().SetUrl(MEDIA_URI);
            // Bulk delete sends DeleteRequestData as the body of a DELETE to the collection route.
            return client.Request<ResponseStatus>(url, HttpMethod.DELETE, data, requestOptions);
        }

        public MediaDocumentRequestData NewMediaDocumentRequestData()
        {
            // Returns a new request object whose InitialisedFields list starts empty.
            return new MediaDocumentRequestData();
        }
    }
}
