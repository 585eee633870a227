/*
 * Represents a leaf condition of type "matrixRowLeaf" that relates one matrix row to an option
 * through an operator string. Each of its three setters records its field name in
 * InitialisedFields on every assignment.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class MatrixRowLeafLogicCondition : LogicCondition, HasTypeAttribute, HasInitialisedData
    {
        private string rowId;
        /// <summary>
        /// The @ prefix lets the C# keyword operator serve as a field name; the value is a plain
        /// string with no check on its contents.
        /// </summary>
        private string @operator;
        private string optionId;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type
        {
            get { return "matrixRowLeaf"; }
        }

        public string RowId
        {
            get { return rowId; }
            set 
            {
                InitialisedFields.Add("rowId");
                rowId = value; 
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
