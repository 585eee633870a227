using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Leaderboard
{
    /// <summary>
    /// Leaderboard with behaviour
    /// </summary>
    public class LeaderboardBehaviourAttrs : LeaderboardAttrs, HasInitialisedData
    {
        private string behaviourName;
        private string behaviourId;
        private bool? countFlex;

        public LeaderboardBehaviourAttrs()
        {
            // "type" is always recorded so the discriminator is sent even when nothing else is
            // set.
            InitialisedFields.Add("type");
        }

        [JsonIgnore]
        public System.Collections.Generic.IList<string> InitialisedFields { get; } = new System.Collections.Generic.List<string>();

        public string Type
        {
            // Fixed discriminator; no setter, so it cannot be changed.
            get { return "behaviour"; }
        }

        /// <summary>
        /// Name of the behaviour for which the leaderboard was created
        /// </summary>
        public string BehaviourName
        {
            get { return behaviourName; }
            set { InitialisedFields.Add("behaviourName"); behaviourName = value; }
        }

        /// <summary>
        /// Id of the behaviour for which the leaderboard was created
        /// </summary>
        public string BehaviourId
        {
            get { return behaviourId; }
            set { InitialisedFields.Add("behaviourId"); behaviourId = value; }
        }

        /// <summary>
        /// Whether the leaderboard adds points or each behaviour occurrence (i.e. "count_flex")
        /// </summary>
        public bool? CountFlex
        {
            get { return countFlex; }
            // Recorded like the others, so an explicit null is sent if set to null.
            set { InitialisedFields.Add("countFlex"); countFlex = value;  }
        }
    }
}
