/*
 * Represents a leaf condition of type "textLeaf" that relates a question to Value through an
 * operator string. Each setter records its field name in InitialisedFields, so setting Value to
 * null still lists "value".
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class TextLeafLogicCondition : LogicCondition, HasTypeAttribute, HasInitialisedData
    {
        private string questionId;
        private string @operator;
        private string value;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type
        {
            get { return "textLeaf"; }
        }

        public string QuestionId
        {
            get { return questionId; }
            set 
            {
                InitialisedFields.Add("questionId");
                questionId = value; 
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
                // this.value is the field; the bare value on the right is the setter parameter,
                // since both share the same name.
                this.value = value; 
            }
        }
    }
}
