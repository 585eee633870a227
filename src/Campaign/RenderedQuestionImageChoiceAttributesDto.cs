/*
 * Rendered attributes for an image choice question: column count, whether several options may be
 * picked, and the options. Type is fixed as "imageChoice".
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class RenderedQuestionImageChoiceAttributesDto : RenderedQuestionAttributesDto, HasTypeAttribute
    {
        public string Type
        {
            get { return "imageChoice"; }
        }
        public int? NColumns { get; set; }
        public bool? AllowMultipleSelections { get; set; }
        public IList<RenderedOptionDto> Options { get; set; }
    }
}
