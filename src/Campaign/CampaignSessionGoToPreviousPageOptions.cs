namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignSessionsService.GoToPreviousSessionPage API
    /// <para>Go to the previous page of the campaign.</para>
    /// </summary>
    public class CampaignSessionGoToPreviousPageOptions : AbstractCampaignSessionIdOptions
    {
    }
}
