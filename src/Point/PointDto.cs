/*
 * A point as returned by the API: AbstractPoint's tracked settings plus Id, Image and tag fields.
 * Those extra fields have plain setters and record nothing in InitialisedFields.
 */
using System.Collections.Generic;
using Quanevio.Common.Model;
using Quanevio.Tag;

namespace Quanevio.Point
{
    public class PointDto : AbstractPoint, AggregateDto, HasTags
    {
        public string Id { get; set; }
        public ImageDto Image { get; set; }
        public IList<string> TagIds { get; set; }
        public IList<TagDto> Tags { get; set; }
    }
}
