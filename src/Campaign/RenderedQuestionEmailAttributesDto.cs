/*
 * Rendered attributes of an email question; it adds only the constant Type "email".
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;

namespace Quanevio.Campaign
{
    public class RenderedQuestionEmailAttributesDto : RenderedQuestionAttributesDto, HasTypeAttribute
    {
        public string Type
        {
            get { return "email"; }
        }
    }
}
