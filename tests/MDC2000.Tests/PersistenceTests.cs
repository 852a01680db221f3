using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using BusinessModules.StorageUpgradeModule;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Chat;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.Authentication;
using Infrastructure.Persistence;
using IprsHandler;
using LiteDB;
using Prism.Events;
using Proxies.ProxyServices.PTX;
using Infrastructure.Common.Interfaces.Contacts;
using Xunit;

namespace MDC2000.Tests
{
    // The stores keep their LiteDB files in LocalApplicationData/Dispatcher (under Mono: $XDG_DATA_HOME). Before any
    // test runs, that is pointed at a temporary folder whose storage.db holds documents at schema version 2.
    internal static class PersistenceFolder
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            var root = Path.Combine(Path.GetTempPath(), "mdc-persistence-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", root);
            var folder = Directory.CreateDirectory(Path.Combine(root, "Dispatcher")).FullName;
            // ACLs are Windows-only: as if the folder's access rule were already set.
            typeof(AccessControlHelper).GetField("_lastTimeIsAccessRuleModified", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
            using var db = new LiteDatabase(Path.Combine(folder, "storage.db"));
            db.GetCollection("Version").Insert(new BsonDocument { ["_id"] = 1, ["Version"] = 2 });
            db.GetCollection("UserProfileStoredDetails").Insert(new BsonDocument
            {
                ["_id"] = 7, ["UserSipName"] = "disp7", ["ChatVolume"] = 0.25,
                ["Site"] = new BsonDocument { ["Name"] = "Main", ["GpsServer"] = "gps.main" },
            });
            db.GetCollection("FenceData").Insert(new BsonDocument { ["_id"] = 1, ["Contacts"] = new BsonArray(new BsonValue("42")) });
            db.GetCollection("Site").Insert(new BsonDocument { ["Name"] = "Old", ["GpsServer"] = "gps.old", ["SosServer"] = "sos.old" });
        }
    }

    public class PersistenceTests
    {
        static readonly EventAggregator Events = new EventAggregator();

        // UserProfileStoredDetails cannot be mapped under Mono (ScheduleSettings.Orientation is a
        // PresentationFramework type), so the typed store is exercised with Site, the other entity the login stores.
        [Fact]
        public void Site_IsStoredAndReadBack()
        {
            new StorageService<Site>().Save(new Site("Private", "ptt.local", "archive.local", "ixnenix.local", true));

            Assert.Contains(new StorageService<Site>(), s => s.Name == "Private" && s.PTTServer == "ptt.local" && s.IsPrivateSite);
        }

        [Fact]
        public void Version2Storage_IsUpgradedTo21InOneRun()
        {
            StorageUpgrade.Execute();

            Assert.Equal(21, StorageServiceBase.CurrentVersion);
            var db = StorageServiceBase.Storage;
            Assert.Equal(21, db.GetCollection("Version").FindAll().Single()["Version"].AsInt32);
            var p = db.GetCollection("UserProfileStoredDetails").FindById(7);
            // Step 7 stores the PTT sound under an old key that step 10 carries over to the new one.
            Assert.Equal(("disp7", 0.25, 240, false, "gps.main", "pack://application:,,,/SoundResources/PTTBeginShort.wav"),
                (p["UserSipName"].AsString, p["ChatVolume"].AsDouble, p["TrackingIconWidth"].AsInt32, p["CanWfm"].AsBoolean, p["Site"]["ArchiveServer"].AsString, p["PttPressedSoundPath"].AsString));
            var fence = db.GetCollection("FenceData").FindById(1);
            Assert.Equal((42L, true), (fence["Contacts"].AsArray.Single().AsInt64, fence["GroupsIDs"].IsArray));
            Assert.Contains(new StorageService<Site>(), s => s.Name == "Old" && s.ArchiveServer == "gps.old");
            Assert.DoesNotContain(db.GetCollection("Site").FindAll(), s => s.ContainsKey("GpsServer") || s.ContainsKey("SosServer"));
        }

        // Every sign-in publishes the own id again: the database the first one opened is closed, so the history stays
        // usable instead of failing on the locked file.
        [Fact]
        public void ImMessages_AreStoredAndReadBackPerDialog()
        {
            var im = new ImStorageService(Events);
            Events.GetEvent<PTXDispatcherOwnIDArrived>().Publish(500UL);
            Events.GetEvent<PTXDispatcherOwnIDArrived>().Publish(500UL);

            foreach (var (id, from, text) in new[] { (1u, 601UL, "hi"), (2u, 602UL, "yo"), (3u, 601UL, "again") })
            {
                var chat = PTXChat.GetOrCreate(new PTXChatId(TextDialogType.TDT_P2P_INSTANT, from));
                chat.Contact = Contact(from);
                im.MessageAdded(new PTXChatMessage(id, from, true) { Chat = chat, MessageText = text, DateTime = DateTime.Now }, false);
            }
            im.MessageIncomingRead(3, 601);

            var dialog = im.GetConversation(new PTXChatId(TextDialogType.TDT_P2P_INSTANT, 601));
            Assert.Equal(new[] { "hi", "again" }, dialog.Messages.Select(m => m.Message));
            Assert.Equal((PTXChatMessageState.IncomingMessageRead, StoredDialogType.Contact), (dialog.Messages[1].Status, dialog.DialogType));
            Assert.Equal(new[] { (601UL, 2), (602UL, 1) }, im.GetConversationHistory().Select(d => (d.DialogId, d.MessageCount)).OrderBy(d => d));
        }

        // A messages database in the v17 shape (numeric ids, the old ack field name) is brought to the current shape
        // once: its timestamps survive, and the next sign-in opens it as it is.
        [Fact]
        public void ImHistory_FromTheV17ShapeKeepsItsTimestampsAndIsMigratedOnce()
        {
            var sentAt = new DateTime(2020, 5, 1, 10, 30, 0);
            using (var db = new LiteDatabase(Path.Combine(AccessControlHelper.GetProductAppDataFolder(), "520-messages.db")))
            {
                db.GetCollection("messages").Insert(new BsonDocument
                {
                    ["_id"] = 3L, ["DialogID"] = 621L, ["SenderID"] = 621L, ["Message"] = "old", ["MessageTimeStamp"] = sentAt,
                    ["SenderName"] = "c621", ["IsIncoming"] = true, ["NumDelieveredAcks"] = 1, ["NumReadAcks"] = 1, ["NumReceivers"] = 1,
                    ["Status"] = "Read", ["HasImage"] = false,
                });
                db.GetCollection("dialogs").Insert(new BsonDocument
                {
                    ["_id"] = 621L, ["DialogType"] = "Radio", ["Messages"] = new BsonArray(new BsonDocument { ["$id"] = 3L, ["$ref"] = "messages" }),
                });
                // A dialog that still points to a message no longer stored.
                db.GetCollection("dialogs").Insert(new BsonDocument
                {
                    ["_id"] = 622L, ["DialogType"] = "Contact", ["Messages"] = new BsonArray(new BsonDocument { ["$id"] = 4L, ["$ref"] = "messages" }),
                });
            }
            var es = new EventAggregator();
            var im = new ImStorageService(es);
            for (var signIn = 0; signIn < 2; signIn++)
            {
                es.GetEvent<PTXDispatcherOwnIDArrived>().Publish(520UL);

                var message = im.GetConversation(new PTXChatId(TextDialogType.TDT_P2P_INSTANT, 621)).Messages.Single();
                Assert.Equal((3L, sentAt, 1, "old"), (message.IndexFromSender, message.MessageTimeStamp, message.NumDeliveredAcks, message.Message));
                Assert.Equal((sentAt, StoredDialogType.Group), (im.GetConversationHistory().Single().LastMessage, im.GetConversationHistory().Single().DialogType));
            }
        }

        // The earlier program wrote no version record into a messages database; one in the current shape, left by an
        // install whose storage.db is at 21, is opened as it is and not migrated again.
        [Fact]
        public void ImHistory_InTheCurrentShapeWithNoVersionRecordIsNotMigratedAgain()
        {
            StorageUpgrade.Execute();
            using (var db = new LiteDatabase(Path.Combine(AccessControlHelper.GetProductAppDataFolder(), "530-messages.db")))
            {
                var id = db.GetCollection("messages").Insert(new BsonDocument
                {
                    ["IndexFromSender"] = 9L, ["DialogID"] = 631L, ["SenderID"] = 530L, ["Message"] = "mine", ["MessageTimeStamp"] = DateTime.Now,
                    ["IsIncoming"] = false, ["NumDeliveredAcks"] = 2, ["NumReadAcks"] = 0, ["NumReceivers"] = 2, ["Status"] = "Delivered", ["HasImage"] = false,
                });
                db.GetCollection("dialogs").Insert(new BsonDocument
                {
                    ["_id"] = 631L, ["DialogType"] = "Contact", ["Messages"] = new BsonArray(new BsonDocument { ["$id"] = id, ["$ref"] = "messages" }),
                });
            }
            var es = new EventAggregator();
            var im = new ImStorageService(es);
            es.GetEvent<PTXDispatcherOwnIDArrived>().Publish(530UL);

            var message = im.GetConversation(new PTXChatId(TextDialogType.TDT_P2P_INSTANT, 631)).Messages.Single();
            Assert.Equal((9L, 2, 10L), (message.IndexFromSender, message.NumDeliveredAcks, im.GetNextMessageId()));
        }

        [Fact]
        public void RecordingIndex_ListsAProfilesRecords()
        {
            var recordings = new RecordingInfoStorageService();
            recordings.AddRecord(new RecordingInfo { FileName = "a.wav", RecordingCreatorProfileID = 7 });
            recordings.AddRecord(new RecordingInfo { FileName = "b.wav", RecordingCreatorProfileID = 8 });

            Assert.Equal(new[] { "a.wav" }, recordings.GetAll().Where(r => r.RecordingCreatorProfileID == 7).Select(r => r.FileName));
        }

        [Fact]
        public void ContactStats_CountAPrivateSessionRequest()
        {
            // A fresh stats.db: LiteDB fails a read of a collection while another thread's first write creates it, and
            // the service writes on a background thread, so both collections exist once it is constructed.
            File.Delete(Path.Combine(AccessControlHelper.GetProductAppDataFolder(), "stats.db"));
            var stats = new ContactStatsStorageService(Events);
            // Read from stats.db itself, not from the service's in-memory cache.
            var db = (LiteDatabase)typeof(ContactStatsStorageService).GetField("_db", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(stats);
            Assert.True(db.CollectionExists("contacts") && db.CollectionExists("groups"));

            Events.GetEvent<StartPrivateSessionRequested>().Publish((Contact(700), null));
            Assert.True(SpinWait.SpinUntil(() => db.GetCollection("contacts").FindById("700")?["UsedCount"] == 1, 20000));
        }

        // A private-call contact: ID, Name and CallType answer, other members give defaults.
        static IContact Contact(ulong id) => TestSupport.Fake<IContact>(call => call.MethodName switch
        {
            "get_ID" => id, "get_Name" => "c" + id, "CallType" => PTXCallType.Private, _ => null
        });
    }
}
