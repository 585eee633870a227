namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignsService.ResetCampaign API
    /// <para>Reset the campaign.</para>
    /// </summary>
    public class CampaignResetOptions : AbstractCampaignIdOptions
    {
    }
}
