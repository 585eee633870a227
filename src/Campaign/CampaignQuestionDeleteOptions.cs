namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignQuestionsService.DeleteCampaignQuestion API
    /// <para>Delete an question.</para>
    /// </summary>
    public class CampaignQuestionDeleteOptions : AbstractCampaignQuestionIdOptions
    {
    }
}
