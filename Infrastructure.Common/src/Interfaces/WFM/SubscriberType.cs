/*
 * A subscriber with its id, its name and the id of its owning organisation, read from the
 * upper-case ORGANIZATION_ID key.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class SubscriberType : ISubscriberType
    {
        public string Id { get; set; }
        [JsonProperty("ORGANIZATION_ID")]
        public string OrganizationId { get; set; }
        public string Name { get; set; }
    }
}
