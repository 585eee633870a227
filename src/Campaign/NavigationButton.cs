/*
 * Holds the label text of a navigation button and notes in InitialisedFields whenever Label is
 * assigned, including null or repeated assignments.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class NavigationButton : HasInitialisedData
    {
        private string label;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Label
        {
            get { return label; }
            set 
            {
                InitialisedFields.Add("label");
                label = value; 
            }
        }
    }
}
