using System.Collections.Generic;
using Newtonsoft.Json;

namespace Quanevio.Common.Model
{
    /// <summary>
    /// One custom field value, named by the custom field's FieldName; each setter records its
    /// field name so only assigned fields are sent.
    /// </summary>
    public class CustomFieldValueDto : HasInitialisedData
    {
        private string fieldName;
        private string value;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string FieldName
        {
            get { return fieldName; }
            set
            {
                InitialisedFields.Add("fieldName");
                fieldName = value;
            }
        }

        public string Value
        {
            get { return value; }
            set
            {
                InitialisedFields.Add("value");
                this.value = value;
            }
        }
    }
}
