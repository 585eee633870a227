namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignsService.DeleteCampaign API
    /// <para>Delete an existing campaign and all its related entities.</para>
    /// </summary>
    public class CampaignDeleteOptions : AbstractCampaignIdOptions
    {
    }
}
