/*
 * Prize points of type "variable" that name a point id and a variable as strings. The fixed
 * variant holds a PointStoreDto instead.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class VariableAmountCampaignPrizePoints : CampaignPrizePoints, HasTypeAttribute, HasInitialisedData
    {
        /// <summary>
        /// Both fields are plain strings; nothing checks that they are set or non-empty, and each
        /// assignment is recorded in InitialisedFields.
        /// </summary>
        private string pointId;
        private string variable;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type
        {
            get { return "variable"; }
        }

        public string PointId
        {
            get { return pointId; }
            set 
            {
                InitialisedFields.Add("pointId");
                pointId = value; 
            }
        }

        public string Variable
        {
            get { return variable; }
            set 
            {
                InitialisedFields.Add("variable");
                variable = value; 
            }
        }
    }
}
