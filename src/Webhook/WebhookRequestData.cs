/*
 * Request body for creating or updating a webhook; it carries only the tracked shared settings.
 */
using Quanevio.Common.Data;

namespace Quanevio.Webhook
{
    public class WebhookRequestData : AbstractWebhook, RequestData
    {
    }
}
