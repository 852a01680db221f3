/*
 * One named incident type with a default flag, linked to a checklist by raw id and, optionally, by
 * the expanded checklist.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class IncidenceTypesOutputPair: IIncidenceTypesOutputPair
    {
        [JsonProperty("_id")]
        public object Id { get; set; }
        public string Name { get; set; }
        public bool? IsDefault { get; set; }
        [JsonProperty("checklist_id")]
        public object ChecklistId { get; set; }
        public CheckListType Checklist{ get; set; }
    }
}
