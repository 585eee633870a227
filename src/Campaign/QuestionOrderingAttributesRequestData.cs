/*
 * Ordering question attributes holding rows, options and matrix quiz mode. Type is fixed to
 * "ordering", and each setter records its name in InitialisedFields.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class QuestionOrderingAttributesRequestData : QuestionAttributesRequestData, HasTypeAttribute, HasInitialisedData
    {
        /// <summary>
        /// Uses the same row and option types and the same quizMode name as the matrix attributes,
        /// but has no selection, display or ranking settings.
        /// </summary>
        private IList<MatrixRowRequestData> rows;
        private IList<QuestionOptionRequestData> options;
        private MatrixQuizModeSettings quizMode;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Get-only, so it is never recorded.
        /// </summary>
        public string Type => "ordering";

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
