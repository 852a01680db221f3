using System;

namespace BusinessModules.MapModule.Providers
{
    /// <summary>
    /// Describes any problems which can happen when communicating with Google
    /// </summary>
    public class GoogleServiceException : Exception
    {
        /// <param name="e">The <see cref="Exception"/> which was thrown</param>
        public GoogleServiceException(Exception e) : base("Failure sending request to Google", e) { }

        /// <summary>Creates a new instance of the <see cref="GoogleServiceException"/> issue</summary>
        public GoogleServiceException(string message) : base(message) { }

        /// <summary>Creates a new instance of the <see cref="GoogleServiceException"/> issue</summary>
        public GoogleServiceException() { }

    }

    /// <summary>
    /// Describes any problems which can happen with the IP being sufficiently blacklisted by Google that we no longer want to send requests
    /// </summary>
    public class GoogleOverLimitException : GoogleServiceException
    {
        /// <summary>Creates a new instance of the <see cref="GoogleOverLimitException"/> issue</summary>
        public GoogleOverLimitException() : base() { }
    }
}
