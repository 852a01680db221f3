/*
 * An API version record: id, version string, remarks, and creation time and creator, the creator
 * both as an id string and a WfmUserType.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IApiVersionType
    {
        Object  Id                         { get; set; }
        String  ApiVersion                 { get; set; }
        String  Remarks                    { get; set; }
        DateTimeOffset? CreatedAt                  { get; set; }
        String  CreatedBy                  { get; set; }
        WfmUserType CreatedUser                { get; set; }
    }
} 
