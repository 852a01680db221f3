/*
 * One incident type: id, name, a default flag, and a linked checklist as id and CheckListType.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IIncidenceTypesOutputPair
    {
        Object Id { get; set; }
        String Name { get; set; }
        Boolean? IsDefault { get; set; }
        Object ChecklistId { get; set; }
        CheckListType Checklist { get; set; }
    }
}
