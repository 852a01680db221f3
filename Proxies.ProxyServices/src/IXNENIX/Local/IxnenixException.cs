/*
 * Exception for a failed call that can carry the HTTP status code and response body, so callers
 * can inspect the server's reply as well as the message.
 */
using System;
using System.Net;
using System.Runtime.Serialization;

namespace Proxies.ProxyServices.IXNENIX.Local
{
    [Serializable]
    public class IxnenixException : Exception
    {
        public HttpStatusCode ResponseCode { get; set; }
        public string ResponseBody { get; set; }
        /// <summary>
        /// None of the constructors set this, so it stays null unless it is assigned after
        /// construction.
        /// </summary>
        public string LocalizedErrorMessage { get; set; }
        public IxnenixException()
        {

        }

        public IxnenixException(string message) : base(message)
        {
        }

        /// <summary>
        /// Only the status code and body are stored here; the other constructors leave them at
        /// their defaults.
        /// </summary>
        public IxnenixException(string message, HttpStatusCode responseCode, string responseBody) : base(message)
        {
            ResponseCode = responseCode;
            ResponseBody = responseBody;
        }

        public IxnenixException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected IxnenixException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
