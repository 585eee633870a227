/*
 * Pairs a multipart content type, boundary included, with the finished body bytes.
 */
namespace Quanevio.Http
{
    internal class MultipartBody
    {
        public MultipartBody(string contentType, byte[] bytes)
        {
            ContentType = contentType;
            Bytes = bytes;
        }

        public string ContentType { get; }

        public byte[] Bytes { get; }
    }
}
