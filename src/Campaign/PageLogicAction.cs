using Quanevio.Serialisation;

namespace Quanevio.Campaign
{
    /// <summary>
    /// An action of page logic; the type string selects the concrete action class.
    /// </summary>
    [ChildType(DtoType = typeof(DisqualifyParticipantPageLogicAction), StringValue = "disqualify")]
    [ChildType(DtoType = typeof(GoToPagePageLogicAction), StringValue = "gotoPage")]
    [ChildType(DtoType = typeof(InvalidateQuestionPageLogicAction), StringValue = "invalidateQuestion")]
    [ChildType(DtoType = typeof(SaveAnswerPageLogicAction), StringValue = "saveAnswer")]
    [ChildType(DtoType = typeof(SaveMatrixRowAnswerPageLogicAction), StringValue = "saveMatrixRowAnswer")]
    [ChildType(DtoType = typeof(SetVariablePageLogicAction), StringValue = "setVariable")]
    [ChildType(DtoType = typeof(TransformVariablePageLogicAction), StringValue = "transformVariable")]
    public interface PageLogicAction
    {
        /// <summary>
        /// Must equal one StringValue above. These strings are not built from the class names:
        /// "gotoPage" selects GoToPagePageLogicAction and "disqualify" selects
        /// DisqualifyParticipantPageLogicAction, so they must match exactly, including case.
        /// </summary>
        string Type { get; }
    }
}
