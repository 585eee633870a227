/*
 * Describes who gave a gifted reward and why. Like the request models, it records each set field
 * in InitialisedFields, so only assigned fields are written.
 */
using System.Collections.Generic;

using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.User
{
    public class GifterDto : HasInitialisedData
    {
        private string reason;
        private UserSummaryDto sourceUser;
        
        /// <summary>
        /// Kept out of JSON, and filled only by the Reason and SourceUser setters.
        /// </summary>
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Reason
        {
            get => reason;
            set
            {
                InitialisedFields.Add("reason");
                reason = value;
            }
        }

        public UserSummaryDto SourceUser
        {
            get => sourceUser;
            set
            {
                InitialisedFields.Add("sourceUser");
                sourceUser = value;
            }
        }
    }
}
