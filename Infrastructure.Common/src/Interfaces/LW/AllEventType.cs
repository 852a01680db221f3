/*
 * Event record that Newtonsoft.Json fills from JSON. Only document_Id and org_id are bound to
 * explicit keys; the other properties bind by their own names.
 */
using Newtonsoft.Json;
using System;

namespace Infrastructure.Common.Interfaces.LW
{
    public class AllEventType : IAllEventType
    {
        /// <summary>
        /// Typed object, so whatever JSON value arrives for the identifier is kept without a fixed
        /// type.
        /// </summary>
        [JsonProperty("document_Id")]
        public object DocumentId { get; set; }
        public string EventSource { get; set; }
        public string EventRemarks { get; set; }
        public int? EventType { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public LoneWorkerUserType CreatedUser { get; set; }
        public string EventObjectReturnType { get; set; }
        public object EventObject { get; set; }
        public string SubmittedBy { get; set; }

        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
    }
}
