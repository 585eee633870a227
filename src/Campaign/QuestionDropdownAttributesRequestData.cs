/*
 * Dropdown question attributes: a multiple-selection flag, a custom input label, options and
 * option randomisation. Type is fixed to "dropdown", and each setter adds its name to
 * InitialisedFields.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class QuestionDropdownAttributesRequestData : QuestionAttributesRequestData, HasTypeAttribute, HasInitialisedData
    {
        /// <summary>
        /// Nullable, so leaving it unset differs from false; only an assignment lists
        /// "allowMultipleSelections".
        /// </summary>
        private bool? allowMultipleSelections;
        private string customInputLabel;
        private IList<QuestionOptionRequestData> options;
        private OptionRandomization optionRandomization;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Has no setter, so it is never recorded and cannot be overwritten.
        /// </summary>
        public string Type => "dropdown";

        public bool? AllowMultipleSelections {
            get => allowMultipleSelections;
            set
            {
                this.InitialisedFields.Add("allowMultipleSelections");
                this.allowMultipleSelections = value;
            }
        }
        public string CustomInputLabel {
            get => customInputLabel;
            set
            {
                this.InitialisedFields.Add("customInputLabel");
                this.customInputLabel = value;
            }
        }
        public IList<QuestionOptionRequestData> Options {
            get => options;
            set
            {
                this.InitialisedFields.Add("options");
                this.options = value;
            }
        }
        /// <summary>
        /// Setting it to null still lists "optionRandomization", which marks an explicit null
        /// rather than an unset value.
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
