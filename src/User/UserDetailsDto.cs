/*
 * Personal details nested in a user under the "details" JSON field. Every setter records its JSON
 * name in InitialisedFields. When this object is written inside a request, only the details a
 * caller assigned are sent, judged by this object's own list and not by the top-level user's.
 */
using System.Collections.Generic;

using Quanevio.Common.Model;
using Quanevio.Common.Option;
using Newtonsoft.Json;

namespace Quanevio.User
{
    public class UserDetailsDto : HasInitialisedData
    {
        private string email;
        private string displayName;
        private string firstName;
        private string lastName;
        private string birthday;
        private string gender;
        
        /// <summary>
        /// Not written to JSON, and read by the contract resolver for each property of this
        /// instance.
        /// </summary>
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Sets the e-mail address of the user.
        /// </summary>
        public string Email
        {
            get => email;
            set
            {
                // Setting Email to null still sends a null, because the name is recorded whatever
                // the value. Leave the property untouched to omit it.
                InitialisedFields.Add("email");
                email = value;
            }
        }

        /// <summary>
        /// Sets the display name.
        /// </summary>
        public string DisplayName
        {
            get => displayName;
            set
            {
                InitialisedFields.Add("displayName");
                displayName = value;
            }
        }

        /// <summary>
        /// Sets the first name.
        /// </summary>
        public string FirstName
        {
            get => firstName;
            set
            {
                InitialisedFields.Add("firstName");
                firstName = value;
            }
        }

        /// <summary>
        /// Sets the last name.
        /// </summary>
        public string LastName
        {
            get => lastName;
            set
            {
                InitialisedFields.Add("lastName");
                lastName = value;
            }
        }

        /// <summary>
        /// Sets the birthday.
        /// </summary>
        public string Birthday
        {
            get => birthday;
            set
            {
                // Birthday is kept as text exactly as given, with no date parsing or checking
                // here. Responses are also read with date parsing turned off.
                InitialisedFields.Add("birthday");
                birthday = value;
            }
        }

        /// <summary>
        /// Sets the gender.
        /// </summary>
        public string Gender
        {
            get => gender;
            set
            {
                InitialisedFields.Add("gender");
                gender = value;
            }
        }
    }
}
