namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignsService.PublishCampaign API
    /// <para>Publish the current configuration to a live read-only version.</para>
    /// </summary>
    public class CampaignPublishOptions : AbstractCampaignIdOptions
    {
    }
}
