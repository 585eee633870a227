namespace Quanevio.Language
{
    /// <summary>
    /// A language available on the site, as read back.
    /// </summary>
    public class LanguageDto
    {
        public string Name { get; set; }

        /// <summary>
        /// Processed language code e.g en_US
        /// </summary>
        public string LanguageCode { get; set; }

        public bool? IsDefault { get; set; }
    }
}
