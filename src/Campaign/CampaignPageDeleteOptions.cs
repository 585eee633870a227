namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignPagesService.DeleteCampaignPage API
    /// <para>Delete a page.</para>
    /// </summary>
    public class CampaignPageDeleteOptions : AbstractCampaignPageIdOptions
    {
    }
}
