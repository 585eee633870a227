/*
 * One quiz feedback entry pairing a message with a score range and a behaviour config. Each setter
 * adds its name to InitialisedFields before storing the value.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class QuizFeedback : HasInitialisedData
    {
        private string message;
        private ScoreRange scoreRange;
        private BehaviourConfig behaviourConfig;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Message {
            get => message;
            set
            {
                this.InitialisedFields.Add("message");
                this.message = value;
            }
        }
        /// <summary>
        /// ScoreRange tracks its own From and To, so assigning an empty ScoreRange lists
        /// "scoreRange" here while its own list stays empty.
        /// </summary>
        public ScoreRange ScoreRange {
            get => scoreRange;
            set
            {
                this.InitialisedFields.Add("scoreRange");
                this.scoreRange = value;
            }
        }
        public BehaviourConfig BehaviourConfig {
            get => behaviourConfig;
            set
            {
                this.InitialisedFields.Add("behaviourConfig");
                this.behaviourConfig = value;
            }
        }
    }
}
