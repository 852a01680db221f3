/*
 * Keeps an index of recordings in its own LiteDB file, opened once in the constructor and kept
 * open for the life of the shared instance. Records are added by insert, changed by upsert and
 * read back together through GetAll.
 */
using System.Collections.Generic;
using System.Composition;
using System.IO;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using LiteDB;

namespace Infrastructure.Persistence
{
    /// <summary>
    /// Index of recordings, kept in its own database file.
    /// </summary>
    [Export(typeof(IRecordingInfoStorageService))]
    [Shared]
    public class RecordingInfoStorageService : IRecordingInfoStorageService
    {
        private readonly ILiteCollection<RecordingInfo> _recordCollection;
        private readonly LiteDatabase _db;

        [ImportingConstructor]
        public RecordingInfoStorageService()
        {
            string path = Path.Combine(AccessControlHelper.GetProductAppDataFolder(), "recordingsv2.db");
            // Upgrade=true lets LiteDB convert a file written in an older format when it is
            // opened.
            _db = new LiteDatabase($"Filename={path};Upgrade=true");
            _recordCollection = _db.GetCollection<RecordingInfo>("RecordingIndex");
        }

        public void AddRecord(RecordingInfo info)
        {
            // Insert fails when the ID already exists; use UpdateRecord to overwrite.
            _recordCollection.Insert(info);
        }

        public IEnumerable<RecordingInfo> GetAll()
        {
            return _recordCollection.FindAll();
        }

        public void UpdateRecord(RecordingInfo info)
        {
            // Upsert inserts when no record has this ID, so updating a missing record adds it.
            _recordCollection.Upsert(info);
        }
    }
}
