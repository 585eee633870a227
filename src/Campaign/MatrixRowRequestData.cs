/*
 * Describes one row by id, label, hide flag and media document id. Each assignment adds the
 * property's camelCase name to InitialisedFields.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class MatrixRowRequestData : HasInitialisedData
    {
        private string rowId;
        private string label;
        /// <summary>
        /// Nullable, so unset and false are different states, and only an assignment lists "hide".
        /// </summary>
        private bool? hide;
        private string mediaDocumentId;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Assigning RowId twice lists "rowId" twice, because InitialisedFields is a plain List
        /// that allows duplicates.
        /// </summary>
        public string RowId {
            get => rowId;
            set
            {
                this.InitialisedFields.Add("rowId");
                this.rowId = value;
            }
        }
        public string Label {
            get => label;
            set
            {
                this.InitialisedFields.Add("label");
                this.label = value;
            }
        }
        public bool? Hide {
            get => hide;
            set
            {
                this.InitialisedFields.Add("hide");
                this.hide = value;
            }
        }
        public string MediaDocumentId {
            get => mediaDocumentId;
            set
            {
                this.InitialisedFields.Add("mediaDocumentId");
                this.mediaDocumentId = value;
            }
        }
    }
}
