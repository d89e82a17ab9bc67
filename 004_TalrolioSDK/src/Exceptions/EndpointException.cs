/*
 * Exception that carries the HTTP status code of a failed endpoint call alongside the usual
 * message and inner exception.
 */
using System;
using System.Net;
using System.Runtime.Serialization;

namespace Talrolio.SDK.Exceptions
{
    [Serializable()]
    public class EndpointException : Exception
    {
        public EndpointException() : base() { }
        /// <summary>
        /// The message comes from the status name, so NotFound gives "HttpStatusCode: NotFound".
        /// </summary>
        public EndpointException(HttpStatusCode statusCode) : base(string.Concat($"HttpStatusCode: {statusCode}")) 
        {
            StatusCode = statusCode;
        }
        public EndpointException(HttpStatusCode statusCode, string message) : base(message) 
        {
            StatusCode = statusCode;
        }        
        public EndpointException(HttpStatusCode statusCode, string message, Exception inner) : base(message, inner) 
        {
            StatusCode = statusCode;
        }
        /// <summary>
        /// Stays at its default of 0 when built with the parameterless or serialization
        /// constructor, because neither sets it.
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }

        protected EndpointException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
