namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignDistributionsService.RestoreCampaignDistribution API
    /// <para>Restore a deleted distribution.</para>
    /// </summary>
    public class CampaignDistributionRestoreOptions : AbstractCampaignDistributionIdOptions
    {
    }
}
