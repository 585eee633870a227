/*
 * Exposes webhook create, read, update, delete and list calls over the shared HTTP client. Each
 * overload without RequestOptions forwards a fresh default RequestOptions. Each call builds its
 * URL with APIUrlBuilder, then passes the HTTP method, the optional body and the options to the
 * client, which returns the parsed response. A single webhook is addressed by id in the path,
 * while bulk delete and listing use the collection path.
 */
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.Common.Service;
using Quanevio.Http;

using DefaultHttpClient = Quanevio.Http.DefaultHttpClient;

namespace Quanevio.Webhook
{
    public class WebhooksService : AbstractService
    {
        private const string WEBHOOKS_URI = "/v1/webhooks";
        /// <summary>
        /// Used with SetIdOnlyUrl together with a webhook id by Update, Delete and Get.
        /// </summary>
        private readonly string WEBHOOKS_ID_URI = "/v1/webhooks/{id}";

        public WebhooksService(HttpClient client) : base(client)
        {
        }

        public WebhookDto Create(WebhookRequestData data)
        {
            return Create(data, new RequestOptions());
        }

        public WebhookDto Create(WebhookRequestData data, RequestOptions requestOptions)
        {
            var urlBuilder = new Quanevio.Http.APIUrlBuilder()
                .SetUrl(WEBHOOKS_URI);
            // POST to the collection path with data as the body; only the settings assigned on
            // data are written.
            return client.Request<WebhookDto>(urlBuilder, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }

        public WebhookDto Update(string webhookId, WebhookRequestData data)
        {
            return Update(webhookId, data, new RequestOptions());
        }

        public WebhookDto Update(string webhookId, WebhookRequestData data, RequestOptions requestOptions)
        {
            var urlBuilder = new Quanevio.Http.APIUrlBuilder()
                .SetIdOnlyUrl(WEBHOOKS_ID_URI, webhookId);
            // PUT to the single-webhook path. Because only assigned fields are written, fields
            // left untouched on data are absent from the body.
            return client.Request<WebhookDto>(urlBuilder, DefaultHttpClient.HttpMethod.PUT, data, requestOptions);
        }

        public ResponseStatus Delete(string webhookId)
        {
            return Delete(webhookId, new RequestOptions());
        }

        public ResponseStatus Delete(string webhookId, RequestOptions requestOptions)
        {
            var urlBuilder = new Quanevio.Http.APIUrlBuilder()
                .SetIdOnlyUrl(WEBHOOKS_ID_URI, webhookId);
            // No body is sent for a single delete, and the result is the parsed ResponseStatus.
            return client.Request<ResponseStatus>(urlBuilder, DefaultHttpClient.HttpMethod.DELETE, requestOptions);
        }

        public WebhookDto Get(string webhookId)
        {
            return Get(webhookId, new RequestOptions());
        }

        public WebhookDto Get(string webhookId, RequestOptions requestOptions)
        {
            var urlBuilder = new Quanevio.Http.APIUrlBuilder()
                .SetIdOnlyUrl(WEBHOOKS_ID_URI, webhookId);
            return client.Request<WebhookDto>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public ResponseStatus DeleteWebhooks(DeleteRequestData data)
        {
            return DeleteWebhooks(data, new RequestOptions());
        }

        public ResponseStatus DeleteWebhooks(DeleteRequestData data, RequestOptions requestOptions)
        {
            var urlBuilder = new Quanevio.Http.APIUrlBuilder()
                .SetUrl(WEBHOOKS_URI);
            // Bulk delete sends DELETE to the collection path with data as the request body, not
            // in the URL.
            return client.Request<ResponseStatus>(urlBuilder, DefaultHttpClient.HttpMethod.DELETE, data, requestOptions);
        }

        public CursorResponseEntity<WebhookDto> GetWebhooks()
        {
            // An empty options object leaves page size and both cursors unset.
            return GetWebhooks(new WebhookGetListOptions());
        }

        public CursorResponseEntity<WebhookDto> GetWebhooks(WebhookGetListOptions options)
        {
            return GetWebhooks(options, new RequestOptions());
        }

        public CursorResponseEntity<WebhookDto> GetWebhooks(WebhookGetListOptions options, RequestOptions requestOptions)
        {
            // Page size and the after and before cursors are taken from options. Options must not
            // be null, since its properties are read directly.
            var urlBuilder = new Quanevio.Http.APIUrlBuilder()
                .SetUrl(WEBHOOKS_URI)
                .pageSize(options.PageSize)
                .pageAfter(options.PageAfter)
                .pageBefore(options.PageBefore);
            return client.Request<CursorResponseEntity<WebhookDto>>(urlBuilder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Returns a fresh request object with an empty InitialisedFields list, so nothing is sent
        /// until properties are set.
        /// </summary>
        public Webhook.WebhookRequestData NewWebhookRequestData()
        {
            return new Webhook.WebhookRequestData();
        }
    }
}
