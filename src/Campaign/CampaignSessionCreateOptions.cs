namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignSessionsService.CreateCampaignSession API
    /// <para>Creates a new campaign session that represents a response for the campaign.</para>
    /// </summary>
    public class CampaignSessionCreateOptions : AbstractCampaignDistributionIdOptions
    {
    }
}
