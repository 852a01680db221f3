/*
 * Carries a site name with its failed-scan count, which may be absent.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public class FailedScans : IFailedScans
    {
        public string Site { get; set; }
        public int? TotalScans { get; set; }
    }
}
