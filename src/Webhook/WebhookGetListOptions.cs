/*
 * Cursor paging options for listing webhooks, each passed to the URL builder as it is.
 */
using Quanevio.Common.Option;

namespace Quanevio.Webhook
{
    public class WebhookGetListOptions : ServiceOptions
    {
        public int? PageSize { get; set; }

        public string PageAfter { get; set; }

        public string PageBefore { get; set; }
    }
}
