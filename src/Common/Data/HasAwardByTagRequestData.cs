/*
 * Declares one nullable bool property, AwardOnlyIfPersonalizationTagsMatch, for request data to
 * carry.
 */
namespace Quanevio.Common.Data
{
    public interface HasAwardByTagRequestData
    {
        bool? AwardOnlyIfPersonalizationTagsMatch { get; set; }
    }
}
