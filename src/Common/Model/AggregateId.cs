namespace Quanevio.Common.Model
{
    /// <summary>
    /// The id of a created aggregate, as returned when only the id is sent back.
    /// </summary>
    public class AggregateId : AggregateDto
    {
        public string Id { get; set; }
    }
}
