using System;
using LiteDB;

namespace Infrastructure.Common.Interfaces.Services
{
    /// <summary>
    /// One talker segment of a session recording: where it lies in the recording file, who spoke,
    /// and the comment the dispatcher added. Kept in the recordings index (LiteDB), Id given there.
    /// </summary>
    public class RecordingInfo
    {
        public ObjectId Id { get; set; }
        public DateTime DateTime { get; set; }
        public long Duration { get; set; }
        public long Offset { get; set; }
        public string FileName { get; set; }
        public bool Incoming { get; set; }
        public string Talker { get; set; }
        public string Comment { get; set; }
        public int RecordingCreatorProfileID { get; set; }
    }
}
