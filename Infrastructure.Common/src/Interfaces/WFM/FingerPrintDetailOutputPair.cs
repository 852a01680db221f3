/*
 * Pairs a fingerprint value with its status, and either of them may be null.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class FingerPrintDetailOutputPair: IFingerPrintDetailOutputPair
    {
       public FingerprintStatusEnum? Status { get; set; } 
       public string Value { get; set; } 
    }
}
