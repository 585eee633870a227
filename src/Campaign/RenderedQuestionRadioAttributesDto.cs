/*
 * Rendered attributes for a radio question: an optional column count and the option list. Type is
 * fixed as "radio".
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class RenderedQuestionRadioAttributesDto : RenderedQuestionAttributesDto, HasTypeAttribute
    {
        public string Type
        {
            get { return "radio"; }
        }
        public int? NColumns { get; set; }
        public IList<RenderedOptionDto> Options { get; set; }
    }
}
