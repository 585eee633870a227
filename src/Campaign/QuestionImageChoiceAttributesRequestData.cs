/*
 * Image choice question attributes: a multiple-selection flag, a column count, options and option
 * randomisation. Type is fixed to "imageChoice", and every setter lists its name in
 * InitialisedFields.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class QuestionImageChoiceAttributesRequestData : QuestionAttributesRequestData, HasTypeAttribute, HasInitialisedData
    {
        private bool? allowMultipleSelections;
        /// <summary>
        /// Nullable int kept as given, with no check that it is positive.
        /// </summary>
        private int? nColumns;
        private IList<QuestionOptionRequestData> options;
        private OptionRandomization optionRandomization;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Get-only, so it is never recorded and always reads "imageChoice".
        /// </summary>
        public string Type => "imageChoice";

        public bool? AllowMultipleSelections {
            get => allowMultipleSelections;
            set
            {
                this.InitialisedFields.Add("allowMultipleSelections");
                this.allowMultipleSelections = value;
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
        /// Each QuestionOptionRequestData keeps its own InitialisedFields, so setting an option's
        /// fields does not change this list.
        /// </summary>
        public IList<QuestionOptionRequestData> Options {
            get => options;
            set
            {
                this.InitialisedFields.Add("options");
                this.options = value;
            }
        }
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
