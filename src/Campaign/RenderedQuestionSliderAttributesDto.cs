/*
 * Rendered attributes for a slider question, whose only data is its option list; Type is fixed as
 * "slider".
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class RenderedQuestionSliderAttributesDto : RenderedQuestionAttributesDto, HasTypeAttribute
    {
        public string Type
        {
            get { return "slider"; }
        }
        public IList<RenderedOptionDto> Options { get; set; }
    }
}
