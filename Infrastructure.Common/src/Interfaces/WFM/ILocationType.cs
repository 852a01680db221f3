/*
 * A named location: a collection of latitude/longitude points, a zoom level, a map centre point
 * and a decimal radius, plus the shared nullable creation, update and deletion fields.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface ILocationType
    {
        Object Id                                { get; set; }
        String  Name                              { get; set; }
        String  Description                       { get; set; }
        /// <summary>
        /// Location is a list of points while MapCenter is a single point; both use
        /// LocationOutputPair.
        /// </summary>
        ICollection<LocationOutputPair> Location        { get; set; } 
        Int32? ZoomLevel                         { get; set; }
        DateTimeOffset? CreatedAt                 { get; set; }
        DateTimeOffset? UpdatedAt                 { get; set; }
        DateTimeOffset? DeletedAt                 { get; set; }
        Int32? OrgId                         { get; set; }
        String  CreatedBy                         { get; set; }
        WfmUserType CreatedUser                       { get; set; }
        String  UpdatedBy                         { get; set; }
        WfmUserType UpdatedUser                       { get; set; }
        String  DeletedBy                         { get; set; }
        WfmUserType DeletedUser                       { get; set; }
        Boolean? IsDeleted                        { get; set; }
        LocationOutputPair MapCenter                   { get; set; }
        /// <summary>
        /// Radius is a nullable decimal, and this contract fixes no unit for it.
        /// </summary>
        Decimal? Radius                           { get; set; }
    }
}
