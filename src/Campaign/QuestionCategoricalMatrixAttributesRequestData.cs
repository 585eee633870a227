/*
 * Matrix question attributes: rows, shared options, selection and display settings, and matrix
 * quiz mode. Each setter adds its camelCase name to InitialisedFields. Type is a fixed string that
 * marks which attributes subclass this is.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class QuestionCategoricalMatrixAttributesRequestData : QuestionAttributesRequestData, HasTypeAttribute, HasInitialisedData
    {
        private bool? allowMultipleSelections;
        private string displayMode;
        /// <summary>
        /// Rows and Options are separate lists: each row is a MatrixRowRequestData and each option
        /// a QuestionOptionRequestData, and nothing here checks their ids.
        /// </summary>
        private IList<MatrixRowRequestData> rows;
        private IList<QuestionOptionRequestData> options;
        /// <summary>
        /// Like the other nullable flags, ForcedRanking reads null and is absent from
        /// InitialisedFields when left unset, while an assigned false is recorded.
        /// </summary>
        private bool? forcedRanking;
        private MatrixQuizModeSettings quizMode;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Get-only, so it is never recorded in InitialisedFields and cannot be changed; Json.NET
        /// still writes it because it is public and not ignored.
        /// </summary>
        public string Type => "matrix";

        public bool? AllowMultipleSelections {
            get => allowMultipleSelections;
            set
            {
                this.InitialisedFields.Add("allowMultipleSelections");
                this.allowMultipleSelections = value;
            }
        }
        public string DisplayMode {
            get => displayMode;
            set
            {
                this.InitialisedFields.Add("displayMode");
                this.displayMode = value;
            }
        }
        public IList<MatrixRowRequestData> Rows {
            get => rows;
            set
            {
                this.InitialisedFields.Add("rows");
                this.rows = value;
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
        public bool? ForcedRanking {
            get => forcedRanking;
            set
            {
                this.InitialisedFields.Add("forcedRanking");
                this.forcedRanking = value;
            }
        }
        public MatrixQuizModeSettings QuizMode {
            get => quizMode;
            set
            {
                this.InitialisedFields.Add("quizMode");
                this.quizMode = value;
            }
        }
    }
}
