/*
 * An exception date paired with a MissionListAssignmentOutputType.
 */
using Infrastructure.Common.Interfaces.WFM;
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IExceptionOccurrenceMissionListType
    {
        Object ExceptionDate { get; set; }
        MissionListAssignmentOutputType MissionListAssignment { get; set; }
    }
}
