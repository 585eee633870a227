namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignQuestionsService.CloneCampaignQuestion API
    /// <para>Clone an question.</para>
    /// </summary>
    public class CampaignQuestionCloneOptions : AbstractCampaignQuestionIdOptions
    {
    }
}
