/*
 * Describes fingerprint scan settings and results: each value pairs a string with a MATCH or
 * NOT_MATCH status, and the scan type holds those pairs with timer, attempt and repeat-alarm
 * settings.
 */
using System.Runtime.Serialization;

namespace Infrastructure.Common.Interfaces.LW
{
    public enum FingerprintStatusEnum
    {
        [EnumMember(Value = "MATCH")]
        Match,

        [EnumMember(Value = "NOT_MATCH")]
        NotMatch
    }

    public interface IFingerPrintDetailOutputPair
    {
        FingerprintStatusEnum? Status { get; set; }

        string Value { get; set; }
    }

    public interface IFingerPrintScanType
    {
        int? Timer { get; set; }

        int? NumberOfRepetitiveAlarms { get; set; }

        System.Collections.Generic.ICollection<FingerPrintDetailOutputPair> Values { get; set; }

        int? Attempts { get; set; }

        bool? IsSelected { get; set; }
    }
}
