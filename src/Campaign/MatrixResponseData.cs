/*
 * The answer for one matrix row: the row id and the option ids picked in it. Each setter lists its
 * name in InitialisedFields.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class MatrixResponseData : HasInitialisedData
    {
        private string rowId;
        private IList<string> selectedOptions;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string RowId {
            get => rowId;
            set
            {
                this.InitialisedFields.Add("rowId");
                this.rowId = value;
            }
        }
        /// <summary>
        /// Adding ids to this list after assignment does not change InitialisedFields; only
        /// replacing the whole list does.
        /// </summary>
        public IList<string> SelectedOptions {
            get => selectedOptions;
            set
            {
                this.InitialisedFields.Add("selectedOptions");
                this.selectedOptions = value;
            }
        }
    }
}
