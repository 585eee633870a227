namespace Quanevio.Campaign
{
    /// <summary>
    /// Attributes of a campaign question as sent, each with its type string.
    /// </summary>
    public interface QuestionAttributesRequestData
    {
        string Type { get; }
    }
}
