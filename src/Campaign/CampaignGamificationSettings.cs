/*
 * Holds a campaign's participation and completion behaviour, recording each assigned property's
 * camelCase name in InitialisedFields so that a null assignment still counts as set.
 */
using System.Collections.Generic;
using Quanevio.Common.Model;
using Newtonsoft.Json;
using RestSharp;

namespace Quanevio.Campaign
{
    public class CampaignGamificationSettings : HasInitialisedData
    {
        private BehaviourConfig participationBehaviour;
        private BehaviourConfig completionBehaviour;
        /// <summary>
        /// Ignored by JSON; entries repeat if a setter runs more than once, since the list is never
        /// deduplicated.
        /// </summary>
        [JsonIgnore]public IList<string> InitialisedFields { get; } = new List<string>();

        public BehaviourConfig ParticipationBehaviour
        {
            get => participationBehaviour;
            set
            {InitialisedFields.Add("participationBehaviour");
                participationBehaviour = value;
            }
        }

        public BehaviourConfig CompletionBehaviour
        {
            get => completionBehaviour;
            set
            {InitialisedFields.Add("completionBehaviour");
                completionBehaviour = value;
            }
        }
    }
}
