namespace Infrastructure.Common.Services
{
	/// <summary>
    /// An enum of valid status codes as defined by the Google Maps API.
    /// </summary>
    public enum GoogleAutocompleteStatus
    {
        /// <summary>
        /// The member names are the exact status strings the Google Maps API returns. They are
        /// parsed by name, so keep the spelling and underscores as written.
        /// </summary>
        OK,
        ZERO_RESULTS,
        /// <summary>
        /// This status and REQUEST_DENIED mean the request was refused, not that nothing matched.
        /// Only ZERO_RESULTS means an empty match.
        /// </summary>
        OVER_QUERY_LIMIT,
        REQUEST_DENIED,
		INVALID_REQUEST,
    }

}
