/*
 * Adds tag fields to the shared leaderboard attributes for leaderboard create and update requests.
 * Setters record each assigned key in the inherited InitialisedFields list.
 */
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.Tag;
using Quanevio.Util;
using System.Collections.Generic;

namespace Quanevio.Leaderboard
{
    /// <summary>
    /// Makes part of <see cref="LeaderboardsService.Create(string, LeaderboardRequestData)"/>
    /// and <see cref="LeaderboardsService.Update(string, LeaderboardRequestData)"/> parameters 
    /// to express the leaderboard data.
    /// </summary>
    public class LeaderboardRequestData : AbstractLeaderboard, RequestData, HasInitialisedData, HasTagsRequestData
    {
        private IList<TagDto> tagDtos;
        private IList<string> tagIds;
        private IList<string> tagTags;

        public LeaderboardRequestData() {}

        public IList<string> TagIds
        {
            get { return tagIds; }
            set { InitialisedFields.Add("tagIds"); tagIds = value; }
        }

        public IList<TagDto> TagDtos
        {
            get
            {
                return tagDtos;
            }
            set
            {
                // Setting TagDtos records no "tagDtos" key of its own. It derives ids through
                // TagUtils and assigns them through the TagIds setter, which records "tagIds" and
                // replaces any ids set earlier. Because this runs before the field assignment, an
                // exception from the extraction leaves tagDtos unchanged.
                this.TagIds = TagUtils.ExtractTagIds(value);
                this.tagDtos = value;
            }
        }

        public IList<string> TagTags
        {
            get { return tagTags; }
            set { InitialisedFields.Add("tagTags"); tagTags = value; }
        }
    }
}
