/*
 * Represents a leaf condition of type "optionLeaf" that relates a question and one of its options
 * through an operator string. The operator, question id and option id are unvalidated strings.
 * Each assignment appends its name to InitialisedFields.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class OptionLeafLogicCondition : LogicCondition, HasTypeAttribute, HasInitialisedData
    {
        private string @operator;
        private string questionId;
        private string optionId;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Fixed at "optionLeaf" with no setter, so the type string can't differ from the class.
        /// </summary>
        public string Type
        {
            get { return "optionLeaf"; }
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

        public string QuestionId
        {
            get { return questionId; }
            set 
            {
                InitialisedFields.Add("questionId");
                questionId = value; 
            }
        }

        public string OptionId
        {
            get { return optionId; }
            set 
            {
                InitialisedFields.Add("optionId");
                optionId = value; 
            }
        }
    }
}
