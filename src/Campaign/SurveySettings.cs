/*
 * Survey behaviour settings that combine quiz mode and poll mode objects with two action strings.
 * Each setter adds its camelCase name to InitialisedFields.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class SurveySettings : HasInitialisedData
    {
        /// <summary>
        /// The nested mode objects keep their own InitialisedFields, so assigning a new
        /// QuizModeSettings records "quizMode" here even if none of its own fields are set.
        /// </summary>
        private QuizModeSettings quizMode;
        private PollModeSettings pollMode;
        /// <summary>
        /// Both actions are free strings; nothing here limits their values.
        /// </summary>
        private string responseEditingAction;
        private string emptyAnswerAction;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public QuizModeSettings QuizMode {
            get => quizMode;
            set
            {
                this.InitialisedFields.Add("quizMode");
                this.quizMode = value;
            }
        }
        /// <summary>
        /// Setting PollMode to null still lists "pollMode".
        /// </summary>
        public PollModeSettings PollMode {
            get => pollMode;
            set
            {
                this.InitialisedFields.Add("pollMode");
                this.pollMode = value;
            }
        }
        public string ResponseEditingAction {
            get => responseEditingAction;
            set
            {
                this.InitialisedFields.Add("responseEditingAction");
                this.responseEditingAction = value;
            }
        }
        public string EmptyAnswerAction {
            get => emptyAnswerAction;
            set
            {
                this.InitialisedFields.Add("emptyAnswerAction");
                this.emptyAnswerAction = value;
            }
        }
    }
}
