/*
 * Rendered attributes for a text box question: a style string and an optional UI confirmation
 * flag, with Type fixed as "textBox".
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;

namespace Quanevio.Campaign
{
    public class RenderedQuestionTextBoxAttributesDto : RenderedQuestionAttributesDto, HasTypeAttribute
    {
        public string Type
        {
            get { return "textBox"; }
        }
        public string Style { get; set; }
        public bool? RequireUiConfirmation { get; set; }
    }
}
