/*
 * Holds a mission assignment's recurrence pattern string and its exceptions. Each exception pairs
 * an untyped exception date with a MissionAssignmentOutputType.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace Infrastructure.Common.Interfaces.WFM
{
    public class StoredRecurrenceRuleType : IStoredRecurrenceRuleType
    {
        public string RecurrencePattern { get; set; }
        public ICollection<ExceptionOccurrenceType> ExceptionOccurrence { get; set; }
    }
    public class ExceptionOccurrenceType : IExceptionOccurrenceType
    {
        public object ExceptionDate { get; set; }
        public MissionAssignmentOutputType MissionAssignment { get; set; }
    }
}
