/*
 * Holds quiz results for a page: an optional score, per-question validation errors and a feedback
 * message.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class RenderedQuizModeResultsDto
    {
        public long? Score { get; set; }
        public IList<RenderedValidationErrorsDto> Errors { get; set; }
        public string FeedbackMessage { get; set; }
    }
}
