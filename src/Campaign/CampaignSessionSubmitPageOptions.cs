namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignSessionsService.SubmitSessionPage API
    /// <para>Submits the page response in the campaign session.</para>
    /// </summary>
    public class CampaignSessionSubmitPageOptions : AbstractCampaignSessionIdOptions
    {
    }
}
