namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignsService.GetCampaignResults API
    /// <para>Get a summary of the campaign response results.</para>
    /// </summary>
    public class CampaignGetResultsOptions : AbstractCampaignIdOptions
    {
    }
}
