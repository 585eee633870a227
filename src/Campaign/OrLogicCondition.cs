/*
 * Represents an "or" node of a logic condition tree; it matches AndLogicCondition except that Type
 * reads "or".
 */
using Quanevio.Common.Model;
using Quanevio.Serialisation;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class OrLogicCondition : LogicCondition, HasTypeAttribute, HasInitialisedData
    {
        private IList<LogicCondition> conditions;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type
        {
            get { return "or"; }
        }

        [JsonConverter(typeof(QuanevioJsonConverter))]
        public IList<LogicCondition> Conditions
        {
            get { return conditions; }
            set 
            {
                // Only assigning a new list is recorded; adding to or removing from the existing
                // list leaves InitialisedFields unchanged.
                InitialisedFields.Add("conditions");
                conditions = value; 
            }
        }
    }
}
