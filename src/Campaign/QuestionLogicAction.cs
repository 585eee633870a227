using Quanevio.Serialisation;

namespace Quanevio.Campaign
{
    /// <summary>
    /// An action of question logic; the type string selects the concrete action class.
    /// </summary>
    [ChildType(DtoType = typeof(HideOptionQuestionLogicAction), StringValue = "hideOption")]
    [ChildType(DtoType = typeof(HideQuestionQuestionLogicAction), StringValue = "hideQuestion")]
    [ChildType(DtoType = typeof(ShowOptionQuestionLogicAction), StringValue = "showOption")]
    [ChildType(DtoType = typeof(ShowQuestionQuestionLogicAction), StringValue = "showQuestion")]
    public interface QuestionLogicAction
    {
        string Type { get; }
    }
}
