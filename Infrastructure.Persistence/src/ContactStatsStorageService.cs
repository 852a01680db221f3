/*
 * Tracks how often and how recently contacts and groups were used, backed by a LiteDB file and an
 * in-memory cache. The constructor opens the database and subscribes to session-start events. Each
 * event fetches the cached stats object, bumps its counter and time, and writes it back. Lookups
 * go through static dictionaries, so every caller asking for the same id gets the same object and
 * sees later updates. Shutdown disposes the subscriptions and the database.
 */
using System;
using System.Collections.Concurrent;
using System.Composition;
using System.IO;
using Infrastructure.Common;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Chat;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using LiteDB;
using Prism.Events;

namespace Infrastructure.Persistence
{
    [Export(typeof(IContactStatsStorageService))]
    [Shared]
    public class ContactStatsStorageService : IContactStatsStorageService
    {
        /// <summary>
        /// Static, so the cache is shared by every instance and outlives any one of them.
        /// </summary>
        private static readonly ConcurrentDictionary<ulong, ContactStats> ContactDict =
            new ConcurrentDictionary<ulong, ContactStats>();

        private static readonly ConcurrentDictionary<ulong, GroupStats> GroupDict =
            new ConcurrentDictionary<ulong, GroupStats>();

        private readonly ILiteCollection<ContactStats> _contactCollection;
        private readonly ILiteCollection<GroupStats> _groupCollection;
        private readonly SubscriptionToken _startPrivateSessionToken;
        private readonly SubscriptionToken _startGroupSessionToken;
        private readonly LiteDatabase _db;
        private bool _deferred;

        [ImportingConstructor]
        public ContactStatsStorageService(IEventAggregator eventAggregator)
        {
            string dbPath = Path.Combine(AccessControlHelper.GetProductAppDataFolder(), "stats.db");
            _db = new LiteDatabase($"Filename={dbPath};Upgrade=true");

            _contactCollection = _db.GetCollection<ContactStats>("contacts");
            _contactCollection.EnsureIndex(c => c.Id, true);
            // An index on _id alone creates no collection; this one does, so no first write creates it during a read.
            _contactCollection.EnsureIndex(c => c.LastUsed);

            _groupCollection = _db.GetCollection<GroupStats>("groups");
            _groupCollection.EnsureIndex(c => c.Id, true);
            _groupCollection.EnsureIndex(c => c.LastUsed);

            // Handlers run on a background thread, so database writes stay off the publisher's
            // thread. The private-session event carries the contact as its first item.
            _startPrivateSessionToken = eventAggregator.GetEvent<StartPrivateSessionRequested>()
                .Subscribe(args => ContactUsed(args.Item1), ThreadOption.BackgroundThread);
            _startGroupSessionToken = eventAggregator.GetEvent<StartGroupSessionRequested>()
                .Subscribe(GroupUsed, ThreadOption.BackgroundThread);
            // Runs on the publisher's thread, so the database is closed before the shutdown
            // publish returns.
            eventAggregator.GetEvent<Shutdown>().Subscribe(OnShutdown, ThreadOption.PublisherThread);
        }

        private void OnShutdown(DeferralSource obj)
        {
            // Set before disposing, so a lookup for a contact not yet cached returns null instead
            // of reading the closed database.
            _deferred = true;
            _startPrivateSessionToken.Dispose();
            _startGroupSessionToken.Dispose();

            _db.Dispose();
        }

        private void ContactUsed(IContact contact)
        {
            if (contact == null)
                return;

            // The cached object is changed in place, so anyone holding the same stats sees the new
            // values. Upsert then inserts or replaces the stored record.
            var stats = (ContactStats)GetForContact(contact.ID);
            stats.LastUsed = DateTime.Now;
            stats.UsedCount++;
            _contactCollection.Upsert(stats);
            _contactCollection.EnsureIndex(c => c.Id, true);
        }

        private void GroupUsed(IContactGroup group)
        {
            var stats = (GroupStats)GetForGroup(group.Identifier.ID);
            stats.LastUsed = DateTime.Now;
            stats.UsedCount++;
            _groupCollection.Upsert(stats);
            _groupCollection.EnsureIndex(c => c.Id, true);
        }

        public IUsageStats GetForContact(ulong id)
        {
            // GetOrAdd reads storage only for an id that is not cached yet. Under contention the
            // factory may run more than once, but only one result is kept.
            return ContactDict.GetOrAdd(id, (s) => GetFromContactStorage(id));
        }

        private ContactStats GetFromContactStorage(ulong id)
        {
            // Contact records are keyed by the ID as a decimal string, so id 42 is found under
            // "42". When there is no record, fresh stats with zero counts are returned.
            return _deferred
                ? null
                : _contactCollection.FindById(new BsonValue(id.ToString())) ??
                  new ContactStats(id.ToString());
        }

        private GroupStats GetFromGroupStorage(ulong id)
        {
            // Group ids are stored as long. A ulong above long.MaxValue wraps, so
            // 18446744073709551615 is stored as -1.
            return _groupCollection.FindById(new BsonValue((long)id)) ??
                  new GroupStats((long)id);
        }

        public IUsageStats GetForGroup(ulong id)
        {
            return GroupDict.GetOrAdd(id, (s) => GetFromGroupStorage(id));
        }
    }
}
