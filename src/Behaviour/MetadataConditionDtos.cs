namespace Quanevio.Behaviour
{
    /// <summary>
    /// The metadata condition kinds, each with a fixed type.
    /// </summary>
    public class AndMetadataConditionDto : MetadataConditionDto
    {
        public string Type
        {
            get { return "and"; }
        }
    }

    public class OrMetadataConditionDto : MetadataConditionDto
    {
        public string Type
        {
            get { return "or"; }
        }
    }

    public class LeafMetadataConditionDto : MetadataConditionDto
    {
        public string Type
        {
            get { return "leaf"; }
        }
    }
}
