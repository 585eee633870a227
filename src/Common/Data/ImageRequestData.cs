/*
 * Image upload that always uses the field name "image" and the file name "file.png"; since no
 * content type is passed, the base falls back to application/octet-stream.
 */
using System.IO;
using Newtonsoft.Json;

namespace Quanevio.Common.Data
{
    public class ImageRequestData : FileRequestData
    {
        private const string IMAGE_FIELD_NAME = "image";
        private const string IMAGE_FILE_NAME = "file.png";

        public ImageRequestData(Stream imageStream) : base(IMAGE_FIELD_NAME, imageStream, IMAGE_FILE_NAME)
        {
        }

        [JsonIgnore] public byte[] ImageByteArray => this.Bytes;
    }
}
