/*
 * An exception date paired with a MissionAssignmentOutputType.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IExceptionOccurrenceType
    {
        Object ExceptionDate { get; set; }

        MissionAssignmentOutputType MissionAssignment { get; set; }
    }
}
