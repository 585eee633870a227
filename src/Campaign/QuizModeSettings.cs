/*
 * Quiz mode switches for a survey: an enabled flag, a require-correct-answer flag and a list of
 * feedback entries. Each setter records its name in InitialisedFields.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class QuizModeSettings : HasInitialisedData
    {
        /// <summary>
        /// Both flags are nullable. When unset they read null and stay out of InitialisedFields,
        /// while an assigned false is stored and listed.
        /// </summary>
        private bool? enabled;
        private bool? requireCorrectAnswer;
        private IList<QuizFeedback> feedback;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public bool? Enabled {
            get => enabled;
            set
            {
                this.InitialisedFields.Add("enabled");
                this.enabled = value;
            }
        }
        public bool? RequireCorrectAnswer {
            get => requireCorrectAnswer;
            set
            {
                this.InitialisedFields.Add("requireCorrectAnswer");
                this.requireCorrectAnswer = value;
            }
        }
        /// <summary>
        /// Nothing here checks that the feedback score ranges are ordered or disjoint.
        /// </summary>
        public IList<QuizFeedback> Feedback {
            get => feedback;
            set
            {
                this.InitialisedFields.Add("feedback");
                this.feedback = value;
            }
        }
    }
}
