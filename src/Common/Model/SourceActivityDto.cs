/*
 * Plain record of the activity an item came from. Tag ids and tags are independent lists, and no
 * InitialisedFields are tracked.
 */
using Quanevio.Tag;

using System;
using System.Collections.Generic;
using Quanevio.Activity;

namespace Quanevio.Common.Model
{
    public class SourceActivityDto : HasTags
    {
        #region HasTags Members

        public IList<String> TagIds { get; set; }

        public IList<TagDto> Tags { get; set; }

        #endregion

        #region SourceActivity Members

        public SourceActivityDto()
        {
        }

        public String ActivityId { get; set; }

        /// <summary>
        /// Held as a string that is not parsed.
        /// </summary>
        public String AwardedOn { get; set; }

        public String Reason { get; set; }

        #endregion
    }
}
