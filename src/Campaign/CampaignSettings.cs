/*
 * Concrete campaign settings that add nothing to the abstract base.
 */
namespace Quanevio.Campaign
{
    public class CampaignSettings : AbstractCampaignSettings
    {
    }
}
