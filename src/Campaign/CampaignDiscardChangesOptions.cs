namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignsService.DiscardCampaignChanges API
    /// <para>Deletes current unpublished campaign and publishing it's published equivalent.</para>
    /// </summary>
    public class CampaignDiscardChangesOptions : AbstractCampaignIdOptions
    {
    }
}
