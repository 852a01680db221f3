/*
 * Pairs an NFC code with a MATCH or NOT_MATCH status, written as its EnumMember string.
 */
using System.Runtime.Serialization;

namespace Infrastructure.Common.Interfaces.LW
{
   public enum NfcStatus
   {
       [EnumMember(Value = "MATCH")]
       Match,

       [EnumMember(Value = "NOT_MATCH")]
       NotMatch
   }

   public interface INfcDetailOutputPair
   {
       NfcStatus? NfcStatus { get; set; }

       string NfcCode { get; set; }
   }
}
