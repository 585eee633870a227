/*
 * Holds the user fields shared by the user response model and the user request body. Each setter
 * records the field's JSON name in InitialisedFields, which the contract resolver uses to write
 * only the fields a caller set. A partial update therefore sends just those fields, and a null
 * assigned on purpose is still recorded and sent.
 */
using System.Collections.Generic;

using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.User
{
    public abstract class AbstractUser : HasInitialisedData
    {
        private string password;
        private string confirmPassword;
        private string uuid;
        private string pictureUrl;
        private string profileUrl;
        private UserDetailsDto userDetails;
        private IList<CustomFieldValueDto> customFields;
        private bool? isMember;

        /// <summary>
        /// Sets the password that authenticates the user.
        /// </summary>
        public string Password
        {
            get => password;
            set
            {
                // The recorded name must equal the property's JSON name with its first letter
                // lowered (Password becomes "password"), or the field is never written. Setting a
                // property twice adds the name twice, which does not change the Contains check.
                InitialisedFields.Add("password");
                password = value;
            }
        }

        public string ConfirmPassword
        {
            get => confirmPassword;
            set
            {
                InitialisedFields.Add("confirmPassword");
                confirmPassword = value;
            }
        }

        public string Uuid
        {
            get => uuid;
            set
            {
                InitialisedFields.Add("uuid");
                uuid = value;
            }
        }

        public string PictureUrl
        {
            get => pictureUrl;
            set
            {
                InitialisedFields.Add("pictureUrl");
                pictureUrl = value;
            }
        }

        public string ProfileUrl
        {
            get => profileUrl;
            set
            {
                InitialisedFields.Add("profileUrl");
                profileUrl = value;
            }
        }

        public UserDetailsDto Details
        {
            get => userDetails;
            set
            {
                // The recorded name is "details", matching the property name Details and not the
                // field name userDetails.
                InitialisedFields.Add("details");
                userDetails = value;
            }
        }

        public IList<CustomFieldValueDto> CustomFields
        {
            get => customFields;
            set
            {
                InitialisedFields.Add("customFields");
                customFields = value;
            }
        }

        public bool? IsMember
        {
            get => isMember;
            set
            {
                InitialisedFields.Add("isMember");
                isMember = value;
            }
        }
        
        /// <summary>
        /// JsonIgnore keeps the tracking list itself out of the JSON. Deserialising a response also
        /// runs the setters, so a parsed object has the fields it received recorded.
        /// </summary>
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();
    }
}
