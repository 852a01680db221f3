/*
 * An incident-type set: an id and a collection of IncidenceTypesOutputPair entries, plus creation,
 * update and deletion times and actors as id strings and WfmUserType objects, an OrgId and an
 * IsDeleted flag.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IIncidenceType
    {
        Object Id { get; set; }
        ICollection<IncidenceTypesOutputPair> Types { get; set; }
        DateTimeOffset? CreatedAt { get; set; }
        DateTimeOffset? UpdatedAt { get; set; }
        DateTimeOffset? DeletedAt { get; set; }
        Int32? OrgId { get; set; }
        String CreatedBy { get; set; }
        WfmUserType CreatedUser { get; set; }
        String UpdatedBy { get; set; }
        WfmUserType UpdatedUser { get; set; }
        String DeletedBy { get; set; }
        WfmUserType DeletedUser { get; set; }
        Boolean? IsDeleted { get; set; }
    }
}
