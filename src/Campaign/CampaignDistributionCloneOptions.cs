namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignDistributionsService.CloneCampaignDistribution API
    /// <para>Clone a distribution.</para>
    /// </summary>
    public class CampaignDistributionCloneOptions : AbstractCampaignDistributionIdOptions
    {
    }
}
