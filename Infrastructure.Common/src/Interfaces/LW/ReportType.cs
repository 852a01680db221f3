/*
 * Report record read from JSON. It holds identity, timing, location, priority, attached media,
 * scanned QR and NFC details, free text and a result. It also carries audit fields for who
 * created, submitted, updated or deleted the report. LocationOutputPair and MediaReportOutputPair,
 * declared alongside, are the element types of the Location and Media lists. The QR and NFC lists
 * reuse the pair types from the scan settings.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.LW
{
    public class ReportType : IReportType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }
        public string Name { get; set; }
        public string ReportsType { get; set; }
        /// <summary>
        /// Typed object, unlike the DateTimeOffset audit times, so it keeps whatever JSON form
        /// arrives.
        /// </summary>
        public object ReportTime { get; set; }
        public ICollection<LocationOutputPair> Location { get; set; }
        public Priority? Priority { get; set; }
        public ICollection<MediaReportOutputPair> Media { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }

        [JsonProperty("QR_Detail")]
        public ICollection<QrDetailOutPair> QrDetail { get; set; }

        [JsonProperty("NFC_Detail")]
        public ICollection<NfcDetailOutputPair> NfcDetail { get; set; }
        public string TextData { get; set; }

        [JsonProperty("report_result")]
        public string ReportResult { get; set; }

        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
        public string SubmittedBy { get; set; }
        public string CreatedBy { get; set; }
        public int? ReportUpdateCount { get; set; }
        public string UpdatedBy { get; set; }
        public string DeletedBy { get; set; }
        public bool? IsDeleted { get; set; }
    }

    public class LocationOutputPair : ILocationOutputPair
    {
        /// <summary>
        /// Nullable decimals, so a missing coordinate stays null instead of reading as zero.
        /// </summary>
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
    }

    public class MediaReportOutputPair : IMediaReportOutputPair
    {
        [JsonProperty("media_id")]
        public string MediaId { get; set; }

        [JsonProperty("media_type")]
        public string MediaType { get; set; }
        public string Name { get; set; }
    }
}
