using Quanevio.Serialisation;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Adhoc points of a campaign prize; the type string selects the fixed or variable amount class.
    /// </summary>
    [ChildType(DtoType = typeof(FixedAmountCampaignPrizePoints), StringValue = "fixed")]
    [ChildType(DtoType = typeof(VariableAmountCampaignPrizePoints), StringValue = "variable")]
    public interface CampaignPrizePoints
    {
        string Type { get; }
    }
}
