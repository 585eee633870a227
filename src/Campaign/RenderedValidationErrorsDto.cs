/*
 * Lists validation errors for one question, including which matrix rows were wrong and any quiz
 * answer message.
 */
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class RenderedValidationErrorsDto
    {
        public string QuestionId { get; set; }
        public IList<string> WrongMatrixRowIds { get; set; }
        public IList<string> Errors { get; set; }
        public string WrongQuizAnswerMessage { get; set; }
    }
}
