/*
 * Carries a decoded QuanevioError and the HTTP status. Type and ValidationErrors read straight
 * from the stored error, and an inner exception is optional.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace Quanevio.Exceptions
{
    public class QuanevioApiException : QuanevioException
    {
        protected readonly QuanevioError quanevioError;

        public HttpStatusCode Status { get; }

        public QuanevioApiException(QuanevioError error, HttpStatusCode status, Exception innerException = null)
            : base(error.Message, innerException)
        {
            quanevioError = error;
            Status = status;
        }

        public string Type => quanevioError.Type;

        /// <summary>
        /// Returns the plain message, not DetailedMessage, so parameter details must be read from
        /// ValidationErrors.
        /// </summary>
        public override string Message => quanevioError.Message;

        public List<ParameterError> ValidationErrors => quanevioError.ValidationErrors;
    }
}
