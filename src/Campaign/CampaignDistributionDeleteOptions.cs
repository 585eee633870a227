namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignDistributionsService.DeleteCampaignDistribution API
    /// <para>Delete a distribution.</para>
    /// </summary>
    public class CampaignDistributionDeleteOptions : AbstractCampaignDistributionIdOptions
    {
    }
}
