/*
 * Declares request data that names tags three ways: by id, by tag string, or as full TagDto
 * objects.
 */
using System.Collections.Generic;
using Quanevio.Tag;

namespace Quanevio.Common.Data
{
    public interface HasTagsRequestData
    {
        IList<string> TagIds { get; set; }
        IList<string> TagTags { get; set; }
        IList<TagDto> TagDtos { get; set; }
    }

}
