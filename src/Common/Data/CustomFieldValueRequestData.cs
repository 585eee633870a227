/*
 * Request body that wraps custom field values. Both constructors that take values go through the
 * CustomFields setter, so "customFields" is recorded; the parameterless constructor records
 * nothing.
 */
using Quanevio.Common.Model;

using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Quanevio.Common.Data
{
    public class CustomFieldValueRequestData : RequestData, HasInitialisedData
    {
        #region HasInitialisedData Members

        [JsonIgnore]
        public IList<String> InitialisedFields { get; } = new List<String>();

        #endregion

        public CustomFieldValueRequestData()
        {
        }

        /// <summary>
        /// Wraps the single field in a one-element list and passes it to the list constructor.
        /// </summary>
        public CustomFieldValueRequestData(CustomFieldValueDto field) : this(new List<CustomFieldValueDto>() { field })
        {
        }

        public CustomFieldValueRequestData(IList<CustomFieldValueDto> customFields)
        {
            this.CustomFields = customFields;
        }

        private IList<CustomFieldValueDto> customFields;
        public IList<CustomFieldValueDto> CustomFields
        {
            get { return this.customFields; }
            // Appends the name on every assignment, null included.
            set
            {
                InitialisedFields.Add("customFields");
                this.customFields = value;
            }
        }     
    }
}
