/*
 * Action taken on an event, bound from JSON. Every value-type field is nullable, so a missing key
 * stays null rather than becoming zero.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
    public class EventActionType : IEventActionType
    {
        [JsonProperty("sos_id")]
        public decimal? SosId {get; set;}
        public EnumType? EnumType {get; set;}
        public ActionsType Action { get; set; }
        public string Initiator { get; set; }
        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
    }
}
