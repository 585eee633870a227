/*
 * Base for requests that carry an optional award-only-if-personalisation-tags-match flag, and
 * records the flag's name in InitialisedFields when it is assigned.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Common.Data
{
    public abstract class AbstractHasAwardByTagRequestData
        : HasAwardByTagRequestData, HasInitialisedData
    {
        private bool? awardOnlyIfPersonalizationTagsMatch;

        public Boolean? AwardOnlyIfPersonalizationTagsMatch
        {
            get { return awardOnlyIfPersonalizationTagsMatch; }
            // Each assignment appends the name again, null included, so setting the flag twice
            // leaves two entries.
            set
            {
                this.InitialisedFields.Add("awardOnlyIfPersonalizationTagsMatch");
                this.awardOnlyIfPersonalizationTagsMatch = value;
            }
        }

        [JsonIgnore]
        public IList<String> InitialisedFields { get; } = new List<String>();
    }
}
