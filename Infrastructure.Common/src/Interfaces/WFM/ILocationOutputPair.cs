/*
 * A latitude/longitude point held as nullable decimals.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface ILocationOutputPair
    {
        Decimal? Latitude { get; set; }

        Decimal? Longitude { get; set; }
    }
}
