/*
 * Holds a mission list's recurrence pattern string and a list of exceptions. Each exception pairs
 * an untyped exception date with a MissionListAssignmentOutputType.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class StoredRecurrenceRuleMissionListType : IStoredRecurrenceRuleMissionListType
    {
        public string RecurrencePattern { get; set; }
        public ICollection<ExceptionOccurrenceMissionListType> ExceptionOccurrence { get; set; }
    }

    public class ExceptionOccurrenceMissionListType : IExceptionOccurrenceMissionListType
    {
        public object ExceptionDate { get; set; }
        public MissionListAssignmentOutputType MissionListAssignment { get; set; }
    }
}
