/*
 * Client for the point endpoints. Each public method builds an APIUrlBuilder from a URI template
 * plus the given id or site, then sends it through the inherited client with an HTTP method, an
 * optional body and RequestOptions. Overloads without RequestOptions pass a new one. The three
 * custom-field edits share ModCustomFields and differ only in HTTP method. Per-point calls use the
 * {id} templates; creating and listing use the {site} templates.
 */
using System.Collections.Generic;
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.Common.Service;
using Quanevio.Http;

namespace Quanevio.Point
{
    public class PointsService : AbstractService
    {
        private static readonly string POINTS_ID_URI = "/v1/points/{id}";
        private static readonly string POINTS_URI = "/v1/points";
        private const string POINTS_SITE_URI = "/v1/{site}/points";
        /// <summary>
        /// These four templates are built by appending to POINTS_ID_URI. For example,
        /// POINTS_CUSTOM_IMAGE_URI is "/v1/points/{id}/custom_fields/image", so changing
        /// POINTS_ID_URI moves all four.
        /// </summary>
        private static readonly string POINTS_IMAGE_URI = POINTS_ID_URI + "/image";
        private static readonly string POINTS_CLONE_URI = POINTS_ID_URI + "/clone";
        private static readonly string POINTS_CUSTOM_URI = POINTS_ID_URI + "/custom_fields";
        private static readonly string POINTS_CUSTOM_IMAGE_URI = POINTS_ID_URI + "/custom_fields/image";
        /// <summary>
        /// Although this path sits under /v1/points, its id is an activity id, not a point id.
        /// </summary>
        private static readonly string POINTS_TRANSACTIONS_BY_ACTIVITY_URI = "/v1/points/transactions/{id}";
        private const string POINTS_SITE_WALLETS_URI = "/v1/{site}/points/wallets";

        public PointsService(HttpClient client) : base(client)
        {
        }

        public PointDto Create(string siteUrl, PointRequestData data)
        {
            return Create(siteUrl, data, new RequestOptions());
        }

        public PointDto Create(string siteUrl, PointRequestData data, RequestOptions requestOptions)
        {
            // siteUrl goes straight to SetSiteUrl here. It does not get the non-empty check that
            // PointGetListOptions applies in GetPoints(string).
            var url = new APIUrlBuilder()
                .SetSiteUrl(POINTS_SITE_URI, siteUrl);

            return client.Request<PointDto>(url, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }

        public PointDto Update(string pointId, PointRequestData data)
        {
            return Update(pointId, data, new RequestOptions());
        }

        public PointDto Update(string pointId, PointRequestData data, RequestOptions requestOptions)
        {
            // Update, Get and Delete share POINTS_ID_URI. Only the HTTP method (PUT, GET or
            // DELETE) and the body decide the action.
            var url = new APIUrlBuilder().SetIdOnlyUrl(POINTS_ID_URI, pointId);
            return client.Request<PointDto>(url, DefaultHttpClient.HttpMethod.PUT, data, requestOptions);
        }

        public PointDto UploadImage(string pointId, ImageRequestData image)
        {
            return UploadImage(pointId, image, new RequestOptions());
        }

        public PointDto UploadImage(string pointId, ImageRequestData image, RequestOptions requestOptions)
        {
            // Posts the image to POINTS_IMAGE_URI and reads the reply as a PointDto.
            var url = new APIUrlBuilder().SetIdOnlyUrl(POINTS_IMAGE_URI, pointId);
            return client.Request<PointDto>(url, DefaultHttpClient.HttpMethod.POST, image, requestOptions);
        }

        public PointDto AddCustomFields(string pointId, CustomFieldValueRequestData data)
        {
            // Sends a POST through ModCustomFields. UpdateCustomFields uses PUT and
            // DeleteCustomFields uses DELETE, on the same URI with the same body type.
            return ModCustomFields(DefaultHttpClient.HttpMethod.POST, pointId, data, new RequestOptions());
        }

        public PointDto AddCustomFields(string pointId, CustomFieldValueRequestData data,
            RequestOptions requestOptions)
        {
            return ModCustomFields(DefaultHttpClient.HttpMethod.POST, pointId, data, requestOptions);
        }

        public PointDto UpdateCustomFields(string pointId, CustomFieldValueRequestData data)
        {
            return ModCustomFields(DefaultHttpClient.HttpMethod.PUT, pointId, data, new RequestOptions());
        }

        public PointDto UpdateCustomFields(string pointId, CustomFieldValueRequestData data,
            RequestOptions requestOptions)
        {
            return ModCustomFields(DefaultHttpClient.HttpMethod.PUT, pointId, data, requestOptions);
        }

        public PointDto DeleteCustomFields(string pointId, CustomFieldValueRequestData data)
        {
            return ModCustomFields(DefaultHttpClient.HttpMethod.DELETE, pointId, data, new RequestOptions());
        }

        public PointDto DeleteCustomFields(string pointId, CustomFieldValueRequestData data,
            RequestOptions requestOptions)
        {
            return ModCustomFields(DefaultHttpClient.HttpMethod.DELETE, pointId, data, requestOptions);
        }

        /// <summary>
        /// The single path for all three custom-field edits. The caller chooses the HTTP method;
        /// the URI and body are the same in every case.
        /// </summary>
        private PointDto ModCustomFields(DefaultHttpClient.HttpMethod method, string pointId,
            CustomFieldValueRequestData data, RequestOptions requestOptions)
        {
            var url = new APIUrlBuilder().SetIdOnlyUrl(POINTS_CUSTOM_URI, pointId);
            return client.Request<PointDto>(url, method, data, requestOptions);
        }

        public PointDto AddCustomField(string pointId, CustomFieldValueDto data, ImageRequestData image)
        {
            return AddCustomField(pointId, data, image, new RequestOptions());
        }

        public PointDto AddCustomField(string pointId, CustomFieldValueDto data, ImageRequestData image,
            RequestOptions requestOptions)
        {
            // Attaches data to the caller's ImageRequestData in place, so that object still
            // carries the field afterwards. A null image throws NullReferenceException here,
            // before any request.
            image.Data = data;
            var url = new APIUrlBuilder().SetIdOnlyUrl(POINTS_CUSTOM_IMAGE_URI, pointId);
            return client.Request<PointDto>(url, DefaultHttpClient.HttpMethod.POST, image, requestOptions);
        }

        public PointDto Clone(string pointId)
        {
            return Clone(pointId, new RequestOptions());
        }

        public PointDto Clone(string pointId, RequestOptions options)
        {
            var url = new APIUrlBuilder().SetIdOnlyUrl(POINTS_CLONE_URI, pointId);
            // Sends a POST with no body; only the path names the point to copy.
            return client.Request<PointDto>(url, DefaultHttpClient.HttpMethod.POST, options);
        }

        public ResponseStatus Delete(string pointId)
        {
            return Delete(pointId, new RequestOptions());
        }

        public ResponseStatus Delete(string pointId, RequestOptions options)
        {
            // Removes one point by path. DeletePoints below sends a DeleteRequestData body to the
            // collection URI instead.
            var url = new APIUrlBuilder().SetIdOnlyUrl(POINTS_ID_URI, pointId);
            return client.Request<ResponseStatus>(url, DefaultHttpClient.HttpMethod.DELETE, options);
        }

        public PointDto Get(string pointId)
        {
            return Get(pointId, new RequestOptions());
        }

        public PointDto Get(string pointId, RequestOptions options)
        {
            var url = new APIUrlBuilder().SetIdOnlyUrl(POINTS_ID_URI, pointId);
            return client.Request<PointDto>(url, DefaultHttpClient.HttpMethod.GET, options);
        }

        public ResponseStatus DeletePoints(DeleteRequestData data)
        {
            return DeletePoints(data, new RequestOptions());
        }

        public ResponseStatus DeletePoints(DeleteRequestData data, RequestOptions options)
        {
            // Sends a DELETE with a body to "/v1/points", unlike the per-id Delete above.
            var url = new APIUrlBuilder().SetUrl(POINTS_URI);
            return client.Request<ResponseStatus>(url, DefaultHttpClient.HttpMethod.DELETE, data, options);
        }

        public IList<PointDto> GetPoints(string siteUrl)
        {
            // The PointGetListOptions setter throws ArgumentException for a null or empty siteUrl
            // before any request.
            var options = new PointGetListOptions
            {
                SiteUrl = siteUrl
            };
            return GetPoints(options, new RequestOptions());
        }

        public IList<PointDto> GetPoints(PointGetListOptions options)
        {
            return GetPoints(options, new RequestOptions());
        }

        public IList<PointDto> GetPoints(PointGetListOptions options, RequestOptions requestOptions)
        {
            // Only tag filters are added; this list takes no paging values.
            var url = new APIUrlBuilder()
                .SetSiteUrl(POINTS_SITE_URI, options.SiteUrl)
                .tags(options.Tags)
                .tagsJoin(options.TagsJoin)
                .tagUuid(options.TagUuid);

            return client.Request<List<PointDto>>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public CursorResponseEntity<PointWalletDto> GetPointWallets(string siteUrl)
        {
            // Same SiteUrl check as GetPoints(string). The paging and expand values stay unset.
            var options = new PointWalletsGetListOptions
            {
                SiteUrl = siteUrl
            };
            return GetPointWallets(options, new RequestOptions());
        }

        public CursorResponseEntity<PointWalletDto> GetPointWallets(PointWalletsGetListOptions options)
        {
            return GetPointWallets(options, new RequestOptions());
        }

        public CursorResponseEntity<PointWalletDto> GetPointWallets(PointWalletsGetListOptions options,
            RequestOptions requestOptions)
        {
            // PageSize, PageAfter, PageBefore and Expand pass through as given. The reply is read
            // as a CursorResponseEntity rather than a plain list.
            var url = new APIUrlBuilder()
                .SetSiteUrl(POINTS_SITE_WALLETS_URI, options.SiteUrl)
                .pageSize(options.PageSize)
                .pageAfter(options.PageAfter)
                .pageBefore(options.PageBefore)
                .expand(options.Expand);

            return client.Request<CursorResponseEntity<PointWalletDto>>(url, DefaultHttpClient.HttpMethod.GET,
                requestOptions);
        }

        public IList<PointTransactionDto> GetTransactionsByActivityId(string activityId)
        {
            return GetTransactionsByActivityId(activityId, new RequestOptions());
        }

        public IList<PointTransactionDto> GetTransactionsByActivityId(string activityId, RequestOptions requestOptions)
        {
            // The activity id goes into the path without an options check.
            var url = new APIUrlBuilder().SetIdOnlyUrl(POINTS_TRANSACTIONS_BY_ACTIVITY_URI, activityId);
            return client.Request<List<PointTransactionDto>>(url, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Returns a new, default-constructed PointRequestData for the caller to fill before Create
        /// or Update.
        /// </summary>
        public PointRequestData NewPointRequestData()
        {
            return new PointRequestData();
        }
    }
}
