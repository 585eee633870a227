/*
 * Declares the metadata condition contract: its ChildType attributes pair the strings and, or and
 * leaf with one DTO type each.
 */
using Quanevio.Serialisation;

namespace Quanevio.Behaviour
{
    [ChildType(DtoType = typeof(AndMetadataConditionDto), StringValue = "and")]
    [ChildType(DtoType = typeof(OrMetadataConditionDto), StringValue = "or")]
    [ChildType(DtoType = typeof(LeafMetadataConditionDto), StringValue = "leaf")]
    public interface MetadataConditionDto
    {
        string Type { get; }
    }
}
