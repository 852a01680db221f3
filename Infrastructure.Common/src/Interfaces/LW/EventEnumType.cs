/*
 * Defines the lone-worker event kinds and two event record shapes. Each EventEnumType member has
 * an EnumMember string, so serializers that honor that attribute write it as an upper-case name
 * such as LONE_WORKER_NEW. IAllEventType is a general event entry with its creator and an untyped
 * payload, and IEventActionType is one action taken on an SOS id.
 */
using System.Runtime.Serialization;

namespace Infrastructure.Common.Interfaces.LW
{
    public enum EventEnumType
    {
        [EnumMember(Value = "LONE_WORKER_NEW")]
        LoneWorkerNew,

        [EnumMember(Value = "LONE_WORKER_APPROVE")]
        LoneWorkerApprove,

        [EnumMember(Value = "LONE_WORKER_RENEW")]
        LoneWorkerRenew,

        [EnumMember(Value = "LONE_WORKER_CLEAN")]
        LoneWorkerClean,

        [EnumMember(Value = "LONE_WORKER_CANCEL")]
        LoneWorkerCancel
    }

    public interface IAllEventType
    {
        object DocumentId { get; set; }

        string EventSource { get; set; }

        string EventRemarks { get; set; }

        /// <summary>
        /// Held as a plain nullable int, not as EventEnumType.
        /// </summary>
        int? EventType { get; set; }

        System.DateTimeOffset? CreatedAt { get; set; }

        string CreatedBy { get; set; }

        LoneWorkerUserType CreatedUser { get; set; }

        string EventObjectReturnType { get; set; }

        object EventObject { get; set; }

        string SubmittedBy { get; set; }

        int? OrgId { get; set; }
    }

    public interface IEventActionType
    {
        decimal? SosId { get; set; }

        EnumType? EnumType { get; set; }

        ActionsType Action { get; set; }

        string Initiator { get; set; }

        int? OrgId { get; set; }
    }
}
