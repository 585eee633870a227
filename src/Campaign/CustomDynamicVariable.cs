/*
 * Holds one named dynamic variable as a pair of strings, noting in InitialisedFields each time
 * Name or Value is assigned.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class CustomDynamicVariable : HasInitialisedData
    {
        private string name;
        private string value;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Name
        {
            get { return name; }
            set 
            {
                InitialisedFields.Add("name");
                name = value; 
            }
        }
        public string Value
        {
            get { return value; }
            set 
            {
                InitialisedFields.Add("value");
                // The field is also named value, so this. selects the field over the setter's
                // implicit parameter; in the getter plain value means the field.
                this.value = value; 
            }
        }
    }
}
