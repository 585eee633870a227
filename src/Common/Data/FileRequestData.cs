/*
 * Holds one file upload as a field name, a file name, a content type and bytes, plus an optional
 * Data object. The path, stream and byte-array constructors all lead to the byte-array
 * constructor, which checks its arguments and uses application/octet-stream when no content type
 * is given, so each instance keeps a full copy of the file in memory. WithoutFile builds an
 * instance with no bytes, where HasFile is false. WithFieldName copies an existing file under a
 * new field name with new data.
 */
using System.IO;
using Quanevio.Common.Model;
using Quanevio.Util;

namespace Quanevio.Common.Data
{
    using System;
    using System.Collections.Generic;
    using HeyRed.Mime;
    using Newtonsoft.Json;

    public class FileRequestData : RequestData, HasInitialisedData
    {
        private const string DEFAULT_CONTENT_TYPE = "application/octet-stream";
        private const string DEFAULT_FIELD_NAME = "file";

        public FileRequestData(string filePath) : this(DEFAULT_FIELD_NAME, filePath)
        {
        }

        /// <summary>
        /// The file name is the last segment of the path, and the content type is looked up from
        /// the path through MimeTypesMap; both are worked out before the bytes reach the main
        /// constructor.
        /// </summary>
        public FileRequestData(string fieldName, string filePath)
            : this(fieldName, ReadFile(filePath), Path.GetFileName(filePath), ContentTypeOf(filePath))
        {
        }

        private static byte[] ReadFile(string filePath)
        {
            Preconditions.CheckNotBlank(filePath, "filePath");

            return File.ReadAllBytes(filePath);
        }

        private static string ContentTypeOf(string filePath)
        {
            return MimeTypesMap.GetMimeType(filePath);
        }

        public FileRequestData(Stream stream, string fileName, string contentType = null) :
            this(DEFAULT_FIELD_NAME, stream, fileName, contentType)
        {
        }

        public FileRequestData(string fieldName, Stream stream, string fileName, string contentType = null) : this(
            fieldName, ReadStream(stream), fileName, contentType)
        {
        }

        /// <summary>
        /// Copies from the stream's current position to its end. A seekable stream is then rewound
        /// to position 0, not to where reading began, so the caller can read it again; a
        /// non-seekable stream is left at its end.
        /// </summary>
        private static byte[] ReadStream(Stream stream)
        {
            Preconditions.CheckNotNull(stream, "stream");

            using (var memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);

                RewindWhenPossible(stream);

                return memoryStream.ToArray();
            }
        }

        private static void RewindWhenPossible(Stream stream)
        {
            if (stream.CanSeek)
            {
                stream.Seek(0, SeekOrigin.Begin);
            }
        }

        public FileRequestData(byte[] bytes, string fileName, string contentType = null)
            : this(DEFAULT_FIELD_NAME, bytes, fileName, contentType)
        {
        }

        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();

        public FileRequestData(string fieldName, byte[] bytes, string fileName, string contentType = null)
        {
            Preconditions.CheckNotBlank(fieldName, "fieldName");
            Preconditions.CheckNotNull(bytes, "bytes");
            Preconditions.CheckNotBlank(fileName, "fileName");

            this.FieldName = fieldName;
            this.Bytes = bytes;
            this.FileName = fileName;
            // A null or empty content type becomes application/octet-stream. For example, a stream
            // constructor called without a content type ends up with this default.
            this.ContentType = string.IsNullOrEmpty(contentType) ? DEFAULT_CONTENT_TYPE : contentType;
        }

        /// <summary>
        /// Leaves Bytes, FileName and ContentType null, so HasFile is false.
        /// </summary>
        private FileRequestData(string fieldName, Object data)
        {
            Preconditions.CheckNotBlank(fieldName, "fieldName");
            this.FieldName = fieldName;
            Data = data;
        }

        internal static FileRequestData WithoutFile(string fieldName, Object data)
        {
            return new FileRequestData(fieldName, data);
        }

        /// <summary>
        /// Rebuilds through the checking constructor, so the bytes and file name are checked again,
        /// while the content type is kept as it is.
        /// </summary>
        internal FileRequestData WithFieldName(string fieldName, Object data)
        {
            return new FileRequestData(fieldName, this.Bytes, this.FileName, this.ContentType) { Data = data };
        }

        [JsonIgnore]
        public string FieldName { get; }

        [JsonIgnore]
        public string FileName { get; }

        [JsonIgnore]
        public string ContentType { get; }

        [JsonIgnore]
        public byte[] Bytes { get; }

        [JsonIgnore]
        public Boolean HasFile => Bytes != null;

        [JsonIgnore]
        public Object Data { get; set; }
    }
}
