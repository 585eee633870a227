/*
 * Rendered attributes of a phone question; it adds only the constant Type "phone".
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;

namespace Quanevio.Campaign
{
    public class RenderedQuestionPhoneAttributesDto : RenderedQuestionAttributesDto, HasTypeAttribute
    {
        public string Type
        {
            get { return "phone"; }
        }
    }
}
