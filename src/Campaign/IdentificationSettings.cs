/*
 * Groups three policy strings and two nullable flags about respondent identification. Each setter
 * notes its camelCase name in InitialisedFields, so only assigned settings are listed.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class IdentificationSettings : HasInitialisedData
    {
        /// <summary>
        /// The policies are free strings with no value check here, so any text, an empty string or
        /// null is accepted.
        /// </summary>
        private string multipleResponsesPolicy;
        private string missingUsersPolicy;
        private string existingUsersPolicy;
        /// <summary>
        /// These flags are nullable, so an unset flag reads null and differs from false; only an
        /// assignment adds "createMissingUsers" or "updateExistingUsers".
        /// </summary>
        private bool? createMissingUsers;
        private bool? updateExistingUsers;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string MultipleResponsesPolicy {
            get => multipleResponsesPolicy;
            set
            {
                this.InitialisedFields.Add("multipleResponsesPolicy");
                this.multipleResponsesPolicy = value;
            }
        }
        public string MissingUsersPolicy {
            get => missingUsersPolicy;
            set
            {
                this.InitialisedFields.Add("missingUsersPolicy");
                this.missingUsersPolicy = value;
            }
        }
        public string ExistingUsersPolicy {
            get => existingUsersPolicy;
            set
            {
                this.InitialisedFields.Add("existingUsersPolicy");
                this.existingUsersPolicy = value;
            }
        }
        /// <summary>
        /// Nothing here ties this flag to MissingUsersPolicy; each is stored and listed on its own.
        /// </summary>
        public bool? CreateMissingUsers {
            get => createMissingUsers;
            set
            {
                this.InitialisedFields.Add("createMissingUsers");
                this.createMissingUsers = value;
            }
        }
        public bool? UpdateExistingUsers {
            get => updateExistingUsers;
            set
            {
                this.InitialisedFields.Add("updateExistingUsers");
                this.updateExistingUsers = value;
            }
        }
    }
}
