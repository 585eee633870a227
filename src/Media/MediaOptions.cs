using Quanevio.Common.Option;
using Quanevio.Util;
using System.Collections.Generic;

namespace Quanevio.Media
{
    /// <summary>
    /// Delete Options
    /// </summary>
    public class MediaDeleteOptions : ServiceOptions
    {
        /// <summary>
        /// Required.
        /// The media's UUID.
        /// </summary>
        private string mediaId;
        /// <summary>
        /// Setter rejects blank ids immediately, so a bad id fails here rather than in the request;
        /// an unset id stays null.
        /// </summary>
        public string MediaId
        {
            get { return mediaId; }
            set
            {
                // The parameter name passed on is the lowercase JSON-style name, used in the
                // error.
                Preconditions.CheckNotBlank(value, "mediaId");
                this.mediaId = value;
            }
        }
    }

    /// <summary>
    /// Get List Options
    /// </summary>
    public class MediaGetListOptions : ServiceOptions
    {
        /// <summary>
        /// Optional.
        /// Maximum number of media documents searched for in this page.
        /// The default value is 25.
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// Optional.
        /// Cursor for fetching the next page.
        /// </summary>
        public string PageAfter { get; set; }

        /// <summary>
        /// Optional.
        /// Cursor for fetching the previous page.
        /// </summary>
        public string PageBefore { get; set; }

        /// <summary>
        /// Optional.
        /// Query string.
        /// When provided, only media containing this string in the name, keywords or description will be returned.
        /// </summary>
        public string Query { get; set; }

        /// <summary>
        /// Optional.
        /// Filter media with the specified keywords
        /// </summary>
        public IList<string> Keywords { get; set; }

        /// <summary>
        /// Optional.
        /// Filter media with the specified mime types
        /// </summary>
        public IList<string> MimeTypes { get; set; }

        /// <summary>
        /// Optional.
        /// Media orientation. Possible values:landscape,portrait
        /// </summary>
        public string Orientation { get; set; }
    }

    /// <summary>
    /// Get Options
    /// </summary>
    public class MediaGetOptions : ServiceOptions
    {
        /// <summary>
        /// Required.
        /// The UUID of the media
        /// </summary>
        private string mediaId;
        /// <summary>
        /// Same blank check as the delete options; unset stays null.
        /// </summary>
        public string MediaId
        {
            get { return mediaId; }
            set
            {
                Preconditions.CheckNotBlank(value, "mediaId");
                this.mediaId = value;
            }
        }
    }

    /// <summary>
    /// Update Options
    /// </summary>
    public class MediaUpdateOptions : ServiceOptions
    {
        /// <summary>
        /// Required.
        /// The UUID of the media
        /// </summary>
        private string mediaId;
        /// <summary>
        /// Same blank check as the other media options; unset stays null.
        /// </summary>
        public string MediaId
        {
            get { return mediaId; }
            set
            {
                Preconditions.CheckNotBlank(value, "mediaId");
                this.mediaId = value;
            }
        }
    }
}
