/*
 * One attached media item: id, media type and name, all strings.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IMediaReportOutputPair
    {
        String MediaId { get; set; }
        String MediaType { get; set; }
        String Name { get; set; }
    }
}
