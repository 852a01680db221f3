/*
 * Exception that carries the HTTP status code and body of a failed proxied response alongside its
 * message.
 */
using System;
using System.Net;
using System.Runtime.Serialization;
namespace Proxies.ProxyServices.WFM
{
    public class ProxyResponseException : Exception
    {
        /// <summary>
        /// Stays at its default value 0 unless set, because only the three-argument constructor
        /// assigns it.
        /// </summary>
        public HttpStatusCode ResponseCode { get; set; }
        public string ResponseBody { get; set; }
        /// <summary>
        /// No constructor sets this, so callers assign it after construction.
        /// </summary>
        public string LocalizedErrorMessage { get; set; }
        public ProxyResponseException() : base() { }
        public ProxyResponseException(string message) : base(message) { }
        public ProxyResponseException(string message, HttpStatusCode responseCode, string responseBody) : base(message) { ResponseCode = responseCode; ResponseBody = responseBody; }
        public ProxyResponseException(string message, Exception innerException) : base(message, innerException) { }
        protected ProxyResponseException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
