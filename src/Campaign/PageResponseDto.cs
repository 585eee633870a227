/*
 * Carries one submitted page: its answers, submission time, dynamic variables, invalidated
 * question ids, seconds spent and the rendered page. These are plain settable properties without
 * InitialisedFields tracking.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class PageResponseDto
    {
        public string PageId { get; set; }
        public IList<QuestionResponseDto> Responses { get; set; }
        public string SubmissionTime { get; set; }
        public DynamicVariablesDto DynamicVariables { get; set; }
        public IList<string> InvalidatedQuestions { get; set; }
        public long? SecondsSpentOnPage { get; set; }
        public RenderedPageDto RenderedPage { get; set; }
    }
}
