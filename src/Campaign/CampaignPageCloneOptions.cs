namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignPagesService.CloneCampaignPage API
    /// <para>Clone a page.</para>
    /// </summary>
    public class CampaignPageCloneOptions : AbstractCampaignPageIdOptions
    {
    }
}
