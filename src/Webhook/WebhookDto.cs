/*
 * A stored webhook as returned by the API: the shared settings plus its id, timestamps and last
 * delivery summary.
 */
using Quanevio.Common.Model;

namespace Quanevio.Webhook
{
    public class WebhookDto : AbstractWebhook, AggregateDto
    {
        public string Id { get; set; }

        public string CreatedOn { get; set; }

        public string UpdatedOn { get; set; }

        public DeliverySummaryDto LastDelivery { get; set; }
    }
}
