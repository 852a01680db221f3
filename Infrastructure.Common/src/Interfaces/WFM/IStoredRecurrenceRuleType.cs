/*
 * The same as the mission-list variant, but its exceptions are ExceptionOccurrenceType.
 */
using System.Collections.Generic;
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IStoredRecurrenceRuleType
    {
        string RecurrencePattern { get; set; }
        ICollection<ExceptionOccurrenceType> ExceptionOccurrence { get; set; }
    }
}
