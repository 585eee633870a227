namespace Quanevio.Media
{
    /// <summary>
    /// Media keyword information
    /// </summary>
    public class MediaKeywordCountDto
    {
        /// <summary>
        /// Name of the keyword
        /// </summary>
        public string Keyword { get; set; }

        /// <summary>
        /// Number of media documents assigned to this keyword
        /// </summary>
        public long? Count { get; set; }

        /// <summary>
        /// Needed for JSON deserialisation of responses.
        /// </summary>
        public MediaKeywordCountDto() { }


    }
}
