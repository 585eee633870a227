/*
 * Contract for objects that carry tags both as TagDto objects and as ids.
 */
using System.Collections.Generic;
using Quanevio.Tag;

namespace Quanevio.Common.Model
{
    public interface HasTags
    {
        IList<TagDto> Tags { get; set; }
        IList<string> TagIds { get; set; }
    }
}
