/*
 * Rendered attributes for an ordering question, holding rows and options as rendered DTO lists.
 * Type is fixed as "ordering".
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class RenderedQuestionOrderingAttributesDto : RenderedQuestionAttributesDto, HasTypeAttribute
    {
        public string Type
        {
            get { return "ordering"; }
        }
        public IList<RenderedMatrixRowDto> Rows { get; set; }
        public IList<RenderedOptionDto> Options { get; set; }
    }
}
