/*
 * Code scan alarm settings: code entries with their types and statuses, allowed attempts, timer
 * and repeat count.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface IQrScanType
    {
        int? Timer { get; set; }

        System.Collections.Generic.ICollection<QrDetailOutPair> Values { get; set; }

        int? Attempts { get; set; }

        int? NumberOfRepetitiveAlarms { get; set; }

        bool? IsSelected { get; set; }
    }
}
