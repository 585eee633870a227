/*
 * Response envelopes and result types. Cursor and offset responses wrap a payload list with paging
 * metadata, and a bulk activity rejection reports counts plus results for each activity.
 * RejectActivityResponse turns its Error string into an exception when the string is assigned.
 */
using System;
using System.Collections.Generic;
using Quanevio.Activity;

namespace Quanevio.Common.Model
{
    public class CursorMeta
    {
        public CursorMeta()
        {
        }

        public CursorPage Page { get; set; }
    }

    public class CursorPage
    {
        public CursorPage()
        {
        }

        /// <summary>
        /// Prev and Next are cursor strings that this code does not interpret.
        /// </summary>
        public String Prev { get; set; }
        public String Next { get; set; }
    }

    public class CursorResponseEntity<PayloadType>
    {
        public CursorResponseEntity()
        {
        }

        public CursorMeta Meta { get; set; }
        public IList<PayloadType> Data { get; set; }
    }

    public class OffsetMeta
    {
        public OffsetMeta()
        {
        }

        public OffsetPage Page { get; set; }
    }

    public class OffsetPage
    {
        public OffsetPage()
        {
        }

        /// <summary>
        /// Every paging value is nullable, so any of them may be missing from a response.
        /// </summary>
        public int? Limit { get; set; }
        public int? Offset { get; set; }
        public bool? HasMore { get; set; }
        public long? TotalCount { get; set; }
    }

    public class OffsetResponseEntity<PayloadType>
    {
        public OffsetResponseEntity()
        {
        }

        public OffsetMeta Meta { get; set; }

        public IList<PayloadType> Data { get; set; }
    }

    public class ProcessingStatusDto
    {
        public String Status { get; set; }

        public String ExceptionMessage { get; set; }

        /// <summary>
        /// Nullable, so it can be absent while Status is still present.
        /// </summary>
        public Int32? ExceptionCode { get; set; }
    }

    public class RejectActivityBulkResponse
    {
        public RejectActivityBulkResponse()
        {
        }

        public long NumOfRejected { get; set; }

        public long NumOfFailed { get; set; }

        public IList<RejectActivityResponse> Rejected { get; set; }
    }

    public class RejectActivityResponse
    {
        /// <summary>
        /// One factory, shared by every instance, builds the exceptions for assigned errors.
        /// </summary>
        private static readonly Exceptions.QuanevioExceptionFactory exceptionFactory = new Exceptions.QuanevioExceptionFactory();

        private Quanevio.Exceptions.QuanevioApiException exception;
        private String error;

        public RejectActivityResponse()
        {
        }

        public String ActivityId { get; set; }

        public ResponseStatus Status { get; set; }

        public String Error
        {
            get => error;
            // Each assignment replaces Exception with a new one built from the text with status
            // 400 Bad Request, and the factory is called even for null. Setting Exception
            // afterwards overrides it, so whichever of the two is assigned last wins.
            set
            {
                error = value;
                exception = exceptionFactory.CreateQuanevioApiException(value, System.Net.HttpStatusCode.BadRequest, null);
            }
        }

        public Quanevio.Exceptions.QuanevioApiException Exception
        {
            get => exception;
            set => exception = value;
        }
    }

    public class ResponseStatus
    {
        public ResponseStatus()
        {
        }

        public String Status { get; set; }
    }
}
