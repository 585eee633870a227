using Quanevio.Common.Model;

namespace Quanevio.Media
{
    /// <summary>
    /// Media document information
    /// </summary>
    public class MediaDocumentDto : AbstractMediaDocument, AggregateDto
    {
        /// <summary>
        /// The id of the Media document
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Mimetype
        /// </summary>
        public string MimeType { get; set; }
        /// <summary>
        /// Size in bytes
        /// </summary>
        public long? Size { get; set; }
        /// <summary>
        /// Width in pixels
        /// </summary>
        public int? Width { get; set; }
        /// <summary>
        /// Height in pixels
        /// </summary>
        public int? Height { get; set; }

        /// <summary>
        /// Media orientation. Possible values:landscape,portrait
        /// </summary>
        public string Orientation { get; set; }

        /// <summary>
        /// Created on date in ISO8601 string in UTC zone. Example: 2001-07-04T12:08:56.235Z
        /// </summary>
        public string CreatedOn { get; set; }

        /// <summary>
        /// Updated on date in ISO8601 string in UTC zone. Example: 2001-07-04T12:08:56.235Z
        /// </summary>
        public string UpdatedOn { get; set; }

        /// <summary>
        /// Media file url
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Thumbnail (320px in width) url
        /// </summary>
        public string ThumbnailUrl { get; set; }

        /// <summary>
        /// Name of user who uploaded the document
        /// </summary>
        public string UploadedBy { get; set; }

        /// <summary>
        /// Needed for JSON deserialisation of responses.
        /// </summary>
        public MediaDocumentDto() { }
    }
}
