/*
 * One answer option: id, label, description, media document id, per-option quiz mode settings and
 * a visibility string. Each setter appends its camelCase name to InitialisedFields, so the list
 * shows which option fields the caller assigned.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class QuestionOptionRequestData : HasInitialisedData
    {
        /// <summary>
        /// OptionId is not checked for uniqueness; two options in one list can carry the same id.
        /// </summary>
        private string optionId;
        private string label;
        private string description;
        private string mediaDocumentId;
        /// <summary>
        /// Recorded as quizModeSettings here, while the question attributes record their quiz
        /// settings as quizMode.
        /// </summary>
        private OptionQuizModeSettings quizModeSettings;
        private string visibility;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string OptionId {
            get => optionId;
            set
            {
                this.InitialisedFields.Add("optionId");
                this.optionId = value;
            }
        }
        /// <summary>
        /// Assigning Label twice lists "label" twice.
        /// </summary>
        public string Label {
            get => label;
            set
            {
                this.InitialisedFields.Add("label");
                this.label = value;
            }
        }
        public string Description {
            get => description;
            set
            {
                this.InitialisedFields.Add("description");
                this.description = value;
            }
        }
        public string MediaDocumentId {
            get => mediaDocumentId;
            set
            {
                this.InitialisedFields.Add("mediaDocumentId");
                this.mediaDocumentId = value;
            }
        }
        public OptionQuizModeSettings QuizModeSettings {
            get => quizModeSettings;
            set
            {
                this.InitialisedFields.Add("quizModeSettings");
                this.quizModeSettings = value;
            }
        }
        /// <summary>
        /// Free text with no allowed-value check; assigning null still lists "visibility".
        /// </summary>
        public string Visibility {
            get => visibility;
            set
            {
                this.InitialisedFields.Add("visibility");
                this.visibility = value;
            }
        }
    }
}
