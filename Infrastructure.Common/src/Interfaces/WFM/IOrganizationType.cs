/*
 * Describes an organisation using strings only: id, location, key, suffixes, portal, site ids,
 * recording and encryption settings, quantities, type and times.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IOrganizationType
    {
        string Id { get; set; }
        string Location { get; set; }
        string Key { get; set; }
        string SipSuffix { get; set; }
        string RecordProtection { get; set; }
        string Portal { get; set; }
        string AdminSuffix { get; set; }
        string PrimarySiteId { get; set; }
        string SecondarySiteId { get; set; }
        /// <summary>
        /// IsRecorded, Qty, CreationTime and similar members are strings despite their names, so
        /// callers parse them and must handle text that does not parse.
        /// </summary>
        string IsRecorded { get; set; }
        string IsEncrypted { get; set; }
        string Qty { get; set; }
        string AvailbleQty { get; set; }
        string DispatcherQty { get; set; }
        string DispatcherAvailbleQty { get; set; }
        string EncryptionKeysVersion { get; set; }
        string Type { get; set; }
        string CreationTime { get; set; }
        string DemoExpiration { get; set; }
        string StrongDispatchPass { get; set; }
    }
}
