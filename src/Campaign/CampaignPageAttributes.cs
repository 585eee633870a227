using Quanevio.Serialisation;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Attributes of a campaign page; the type string selects the question or end page class.
    /// </summary>
    [ChildType(DtoType = typeof(CampaignEndPageAttributes), StringValue = "end")]
    [ChildType(DtoType = typeof(CampaignQuestionPageAttributes), StringValue = "question")]
    public interface CampaignPageAttributes
    {
        string Type { get; }
    }
}
