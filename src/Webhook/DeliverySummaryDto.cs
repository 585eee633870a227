/*
 * Outcome of a webhook's latest delivery attempt: status, HTTP status code and reason, client
 * error text and completion time.
 */
namespace Quanevio.Webhook
{
    public class DeliverySummaryDto
    {
        public string Status { get; set; }

        public int? HttpStatusCode { get; set; }

        public string HttpStatusReason { get; set; }

        public string HttpClientError { get; set; }
        
        public string CompletedOn { get; set; }
    }
}
