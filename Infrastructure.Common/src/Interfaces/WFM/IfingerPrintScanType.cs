/*
 * Fingerprint-scan alarm settings: a timer, a repetitive-alarm count, an attempts count and a list
 * of fingerprint entries, each with a Match or NotMatch status and a string value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Infrastructure.Common.Interfaces.WFM
{
    public enum FingerprintStatusEnum
    {
        [EnumMember(Value = "MATCH")] Match,
        [EnumMember(Value = "NOT_MATCH")] NotMatch,
    }
    public interface IFingerPrintDetailOutputPair
    {
        FingerprintStatusEnum? Status { get; set; }
        String Value { get; set; }
    }

    public interface IFingerPrintScanType
    {
       Int32? Timer { get; set; }
       Int32? NumberOfRepetitiveAlarms { get; set; }
       ICollection<FingerPrintDetailOutputPair> Values { get; set; }
       Int32? Attempts { get; set; }
    }
}
