using System.Collections.Generic;

using Quanevio.Tag;

namespace Quanevio.Util
{
    /// <summary>
    /// Projects lists of tag models onto their tag texts or their ids, keeping list order and
    /// duplicates.
    /// </summary>
    public class TagUtils
    {
        private TagUtils() {
        }

        public static IList<string> ExtractTags(IList<TagDto> tagDtos) {
            // Null and empty input give a new empty list, never null. Each element must be
            // non-null, since its Tag is read directly.
            if (tagDtos == null || tagDtos.Count == 0) {
                return new List<string>();
            }
            IList<string> results = new List<string>();
            foreach (var tagDto in tagDtos) {
                results.Add(tagDto.Tag);
            }
            return results;
        }

        public static IList<string> ExtractTagIds(IList<TagDto> tagDtos) {
            // Same rules as ExtractTags, but collecting each tag's Id.
            if (tagDtos == null || tagDtos.Count == 0) {
                return new List<string>();
            }
            IList<string> results = new List<string>();
            foreach (var tagDto in tagDtos) {
                results.Add(tagDto.Id);
            }
            return results;
        }

    }
}
