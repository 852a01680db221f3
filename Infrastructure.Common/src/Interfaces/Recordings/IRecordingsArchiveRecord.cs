/*
 * Read-only view of one archived recording: talker, time, duration, session and comment; FileExist
 * is nullable, so it may report neither yes nor no.
 */
using System;

namespace Infrastructure.Common.Interfaces.Recordings
{
    public interface IRecordingsArchiveRecord
    {
        string Talker { get; }
        DateTime ShortTime { get; }
        TimeSpan Duration { get; }
        string SessionName { get; }
        string SessionType { get; }
        bool? FileExist { get; }
        string Comment { get; }
    }
}
