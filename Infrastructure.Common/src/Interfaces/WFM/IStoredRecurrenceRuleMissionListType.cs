/*
 * A recurrence pattern string plus a collection of exception occurrences, typed for mission lists.
 */
using System.Collections.Generic;
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IStoredRecurrenceRuleMissionListType
    {
        string RecurrencePattern { get; set; }
        ICollection<ExceptionOccurrenceMissionListType> ExceptionOccurrence { get; set; }
    }
}
