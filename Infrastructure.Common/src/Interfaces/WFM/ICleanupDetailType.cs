/*
 * Cleanup result for one collection: its name, total record count and deleted count, both
 * nullable.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface ICleanupDetailType
    {
        String CollectionName { get; set; }
        Nullable<Int32> TotalRecords { get; set; }
        Nullable<Int32> DeletedCount { get; set; }
    }
}
