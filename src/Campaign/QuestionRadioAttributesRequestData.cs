/*
 * Radio question attributes with a custom input label, a column count, options and option
 * randomisation. Type is fixed to "radio", and each setter adds its camelCase name to
 * InitialisedFields.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class QuestionRadioAttributesRequestData : QuestionAttributesRequestData, HasTypeAttribute, HasInitialisedData
    {
        private string customInputLabel;
        /// <summary>
        /// Nullable with no range check, so zero or negative values are kept.
        /// </summary>
        private int? nColumns;
        private IList<QuestionOptionRequestData> options;
        private OptionRandomization optionRandomization;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Has the same members as the checkbox attributes; only this fixed Type string tells the
        /// two apart.
        /// </summary>
        public string Type => "radio";

        public string CustomInputLabel {
            get => customInputLabel;
            set
            {
                this.InitialisedFields.Add("customInputLabel");
                this.customInputLabel = value;
            }
        }
        public int? NColumns {
            get => nColumns;
            set
            {
                this.InitialisedFields.Add("nColumns");
                this.nColumns = value;
            }
        }
        /// <summary>
        /// Adding to the returned list is not tracked.
        /// </summary>
        public IList<QuestionOptionRequestData> Options {
            get => options;
            set
            {
                this.InitialisedFields.Add("options");
                this.options = value;
            }
        }
        /// <summary>
        /// Setting null still lists "optionRandomization".
        /// </summary>
        public OptionRandomization OptionRandomization {
            get => optionRandomization;
            set
            {
                this.InitialisedFields.Add("optionRandomization");
                this.optionRandomization = value;
            }
        }
    }
}
