namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignsService.CloneCampaign API
    /// <para>Make a copy of the campaign.</para>
    /// </summary>
    public class CampaignCloneOptions : AbstractCampaignIdOptions
    {
    }
}
