namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignSessionsService.GetCurrentSessionPage API
    /// <para>Gets the current page of the campaign that the user is supposed to complete next.</para>
    /// </summary>
    public class CampaignSessionGetCurrentPageOptions : AbstractCampaignSessionIdOptions
    {
    }
}
