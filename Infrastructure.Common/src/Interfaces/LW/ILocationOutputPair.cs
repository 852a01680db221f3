/*
 * A latitude and longitude pair, each a nullable decimal.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface ILocationOutputPair
    {
        decimal? Latitude { get; set; }

        decimal? Longitude { get; set; }
    }
}
