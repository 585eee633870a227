/*
 * Holds one question's answer as a question id plus selected option ids, free response text or
 * matrix row answers. Each setter lists its name in InitialisedFields, so assigned answer forms
 * can be told apart from unset ones.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    /// <summary>
    /// The answer to one question. SelectedOptions, Response and MatrixResponses are all optional,
    /// and no check here requires any one of them.
    /// </summary>
    public class QuestionResponseData : HasInitialisedData
    {
        private string questionId;
        /// <summary>
        /// Each answer form is recorded only when it is assigned.
        /// </summary>
        private IList<string> selectedOptions;
        private string response;
        private IList<MatrixResponseData> matrixResponses;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string QuestionId {
            get => questionId;
            set
            {
                this.InitialisedFields.Add("questionId");
                this.questionId = value;
            }
        }
        public IList<string> SelectedOptions {
            get => selectedOptions;
            set
            {
                this.InitialisedFields.Add("selectedOptions");
                this.selectedOptions = value;
            }
        }
        /// <summary>
        /// For example, setting only QuestionId and Response gives InitialisedFields
        /// ["questionId","response"] and leaves both lists null.
        /// </summary>
        public string Response {
            get => response;
            set
            {
                this.InitialisedFields.Add("response");
                this.response = value;
            }
        }
        /// <summary>
        /// Each MatrixResponseData keeps its own InitialisedFields, so this list records only that
        /// MatrixResponses was assigned.
        /// </summary>
        public IList<MatrixResponseData> MatrixResponses {
            get => matrixResponses;
            set
            {
                this.InitialisedFields.Add("matrixResponses");
                this.matrixResponses = value;
            }
        }
    }
}
