/*
 * Awards a fixed point amount described by a PointStoreDto; assigning Point records "point" in
 * InitialisedFields.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class FixedAmountCampaignPrizePoints : CampaignPrizePoints, HasTypeAttribute, HasInitialisedData
    {
        private PointStoreDto point;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Getter-only, so every instance reports "fixed" regardless of its other fields.
        /// </summary>
        public string Type
        {
            get { return "fixed"; }
        }

        public PointStoreDto Point
        {
            get { return point; }
            set 
            {
                InitialisedFields.Add("point");
                point = value; 
            }
        }
    }
}
