namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignSessionsService.DeleteCampaignSession API
    /// <para>Deletes a campaign session.</para>
    /// </summary>
    public class CampaignSessionDeleteOptions : AbstractCampaignSessionIdOptions
    {
    }
}
