/*
 * Represents a leaf condition of type "variableLeaf" that relates a variable, named by VariableId,
 * to Value through an operator string. All three values are unvalidated strings, recorded by name
 * in InitialisedFields on each assignment.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class VariableLeafLogicCondition : LogicCondition, HasTypeAttribute, HasInitialisedData
    {
        private string variableId;
        private string @operator;
        private string value;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Getter-only constant, so Type can't be set per instance and stays "variableLeaf".
        /// </summary>
        public string Type
        {
            get { return "variableLeaf"; }
        }

        public string VariableId
        {
            get { return variableId; }
            set 
            {
                InitialisedFields.Add("variableId");
                variableId = value; 
            }
        }

        public string Operator
        {
            get { return @operator; }
            set 
            {
                InitialisedFields.Add("operator");
                @operator = value; 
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
