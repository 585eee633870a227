/*
 * Builds a multipart/form-data body in memory from an optional file part, an optional JSON data
 * part and the closing delimiter, written in that order. The boundary comes from the idempotency
 * key when one is given and from a random GUID otherwise. The returned content type carries that
 * boundary.
 */
using System.IO;
using System.Text;
using Quanevio.Common.Data;
using Quanevio.Serialisation;
using Quanevio.Util;

namespace Quanevio.Http
{
    internal static class MultipartBuilder
    {
        /// <summary>
        /// No byte-order mark, so each part's text begins directly with its first character.
        /// </summary>
        private static readonly Encoding UTF8 = new UTF8Encoding(false);
        private const string BOUNDARY_PREFIX = "quanevio-";
        private const string DATA_FIELD_NAME = "data";
        private const string JSON_CONTENT_TYPE = "application/json";
        private const string CRLF = "\r\n";

        public static MultipartBody Build(FileRequestData fileRequestData, string idempotencyKey)
        {
            var boundary = BoundaryFor(idempotencyKey);
            using (var body = new MemoryStream())
            {
                WriteFilePart(body, boundary, fileRequestData);
                WriteDataPart(body, boundary, fileRequestData.Data);
                Write(body, "--" + boundary + "--" + CRLF);

                return new MultipartBody(
                    "multipart/form-data;boundary=" + boundary,
                    body.ToArray());
            }
        }

        /// <summary>
        /// Example: no key gives quanevio- followed by 32 hex digits, and a key gives quanevio-
        /// followed by the key's text.
        /// </summary>
        private static string BoundaryFor(string idempotencyKey)
        {
            var seed = string.IsNullOrEmpty(idempotencyKey) ? System.Guid.NewGuid().ToString("N") : idempotencyKey;
            return BOUNDARY_PREFIX + seed;
        }

        /// <summary>
        /// With no file, the body holds only the data part, or only the closing delimiter when data
        /// is null too.
        /// </summary>
        private static void WriteFilePart(MemoryStream body, string boundary, FileRequestData fileRequestData)
        {
            if (!fileRequestData.HasFile)
            {
                return;
            }

            Write(body, "--" + boundary + CRLF);
            Write(body, "Content-Disposition: form-data; name=\"" + Quote(fileRequestData.FieldName)
                + "\"; filename=\"" + Quote(fileRequestData.FileName) + "\"" + CRLF);
            Write(body, "Content-Type: " + fileRequestData.ContentType + CRLF + CRLF);
            body.Write(fileRequestData.Bytes, 0, fileRequestData.Bytes.Length);
            Write(body, CRLF);
        }

        /// <summary>
        /// Percent-encodes double quotes, CR and LF so a name cannot close the quoted value or
        /// start a new header line; for example, a"b becomes a%22b.
        /// </summary>
        private static string Quote(string value)
        {
            return value.Replace("\"", "%22").Replace("\r", "%0D").Replace("\n", "%0A");
        }

        private static void Write(MemoryStream body, string text)
        {
            var bytes = UTF8.GetBytes(text);
            body.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// The JSON part is always named data and is serialised with the SDK's JsonSerialiser.
        /// </summary>
        private static void WriteDataPart(MemoryStream body, string boundary, object data)
        {
            if (data == null)
            {
                return;
            }
            Write(body, "--" + boundary + CRLF);
            Write(body, "Content-Disposition: form-data; name=\"" + DATA_FIELD_NAME + "\"" + CRLF);
            Write(body, "Content-Type: " + JSON_CONTENT_TYPE + CRLF + CRLF);
            Write(body, new JsonSerialiser().Serialize(data));
            Write(body, CRLF);
        }
    }
}
