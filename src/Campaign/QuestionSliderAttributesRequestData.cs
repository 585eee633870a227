/*
 * Slider question attributes that hold only options. Type is fixed to "slider", and "options" is
 * added to InitialisedFields on each assignment.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class QuestionSliderAttributesRequestData : QuestionAttributesRequestData, HasTypeAttribute, HasInitialisedData
    {
        private IList<QuestionOptionRequestData> options;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Get-only, so it is never recorded and always reads "slider".
        /// </summary>
        public string Type => "slider";

        public IList<QuestionOptionRequestData> Options {
            get => options;
            set
            {
                this.InitialisedFields.Add("options");
                this.options = value;
            }
        }
    }
}
