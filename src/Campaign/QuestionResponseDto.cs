/*
 * Holds one question's answer as selected option ids, free text or per-row matrix responses.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class QuestionResponseDto
    {
        public string QuestionId { get; set; }
        public IList<string> SelectedOptions { get; set; }
        public string Response { get; set; }
        public IList<MatrixResponseDto> MatrixResponses { get; set; }
    }
}
