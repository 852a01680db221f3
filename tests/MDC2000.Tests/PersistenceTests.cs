using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using BusinessModules.StorageUpgradeModule;
using CommonServiceLocator;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Chat;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Storage;
using Infrastructure.Persistence;
using IprsHandler;
using LiteDB;
using Prism.Events;
using Proxies.ProxyServices.PTX;
using Xunit;

namespace MDC2000.Tests
{
    // The stores keep their LiteDB files in LocalApplicationData/Dispatcher (under Mono: $XDG_DATA_HOME).
    // It is pointed at a temporary folder whose storage.db holds schema-version-1 documents (no Version record).
    [Collection("ServiceLocator")]
    public class PersistenceTests
    {
        static readonly EventAggregator Events = new EventAggregator();
        static readonly ContactStatsStorageService Stats;

        static PersistenceTests()
        {
            var root = Path.Combine(Path.GetTempPath(), "mdc-persistence-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", root);
            var folder = Directory.CreateDirectory(Path.Combine(root, "Dispatcher")).FullName;
            // ACLs are Windows-only: as if the folder's access rule were already set.
            typeof(AccessControlHelper).GetField("_lastTimeIsAccessRuleModified", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
            using (var db = new LiteDatabase(Path.Combine(folder, "storage.db")))
            {
                db.GetCollection("UserInstancesProfile").Insert(new BsonDocument
                {
                    ["_id"] = 7, ["Id"] = 7, ["ChatVolume"] = 0.25, ["LogLevel"] = "Debug",
                    ["MainDispatcherInstance"] = new BsonDocument { ["UserName"] = "disp7", ["RememberPassword"] = true },
                    ["GpsSettings"] = new BsonDocument { ["ZoomLevelOnFocusContact"] = 12 },
                });
                db.GetCollection("FenceData").Insert(new BsonDocument { ["_id"] = 1, ["Contacts"] = new BsonArray(new BsonValue("42")) });
                db.GetCollection("Site").Insert(new BsonDocument { ["_id"] = 1, ["GpsServer"] = "gps.local", ["SosServer"] = "sos.local" });
            }
            Stats = new ContactStatsStorageService(Events);
            ServiceLocator.SetLocatorProvider(() => new Locator());
        }

        [Fact]
        public void Profile_IsStoredAndReadBack()
        {
            var store = new StorageService<UserProfileStoredDetails>();
            store.Save(new UserProfileStoredDetails { Id = 3, UserSipName = "disp3", ChatVolume = 0.75 });

            var back = new StorageService<UserProfileStoredDetails>().Single(p => p.Id == 3);
            Assert.Equal(("disp3", 0.75), (back.UserSipName, back.ChatVolume));
            store.Delete(back);
            Assert.DoesNotContain(store, p => p.Id == 3);
        }

        [Fact]
        public void Version1Storage_IsUpgradedTo21InOneRun()
        {
            StorageUpgrade.Execute();

            Assert.Equal(21, StorageServiceBase.CurrentVersion);
            var db = StorageServiceBase.Storage;
            Assert.Equal(21, db.GetCollection("Version").FindAll().Single()["Version"].AsInt32);
            var profile = new StorageService<UserProfileStoredDetails>().Single(p => p.Id == 7);
            Assert.Equal(("disp7", true, 12, 0.25, LogLevel.Debug), (profile.UserSipName, profile.RememberPassword, profile.MapZoomLevelOnFocusContact, profile.ChatVolume, profile.LogLevel));
            Assert.Equal((240, 5, false), (profile.TrackingIconWidth, profile.NewSosCountdownTime, profile.CanWfm));
            var fence = db.GetCollection("FenceData").FindById(1);
            Assert.Equal(42L, fence["Contacts"].AsArray.Single().AsInt64);
            Assert.Equal(0, fence["GroupsIDs"].AsArray.Count);
            var site = db.GetCollection("Site").FindById(1);
            Assert.Equal("gps.local", site["ArchiveServer"].AsString);
            Assert.False(site.ContainsKey("GpsServer") || site.ContainsKey("SosServer"));
        }

        [Fact]
        public void ImMessages_AreStoredAndReadBackPerDialog()
        {
            var im = new ImStorageService(Events);
            Events.GetEvent<PTXDispatcherOwnIDArrived>().Publish(500UL);

            foreach (var (id, from, text) in new[] { (1u, 601UL, "hi"), (2u, 602UL, "yo"), (3u, 601UL, "again") })
            {
                var chat = PTXChat.GetOrCreate(new PTXChatId(TextDialogType.TDT_P2P_INSTANT, from));
                chat.Contact = PTXContact.GetOrCreate(from);
                im.MessageAdded(new PTXChatMessage(id, from, true) { Chat = chat, MessageText = text, DateTime = DateTime.Now }, false);
            }
            im.MessageIncomingRead(3, 601);

            var dialog = im.GetConversation(new PTXChatId(TextDialogType.TDT_P2P_INSTANT, 601));
            Assert.Equal(new[] { "hi", "again" }, dialog.Messages.Select(m => m.Message));
            Assert.Equal(PTXChatMessageState.IncomingMessageRead, dialog.Messages[1].Status);
            Assert.Equal(StoredDialogType.Contact, dialog.DialogType);
            Assert.Equal(new[] { (601UL, 2), (602UL, 1) }, im.GetConversationHistory().Select(d => (d.DialogId, d.MessageCount)).OrderBy(d => d));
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
            var contact = PTXContact.GetOrCreate(700);
            Events.GetEvent<StartPrivateSessionRequested>().Publish((contact, null));

            SpinWait.SpinUntil(() => Stats.GetForContact(700).UsedCount == 1, 5000);
            Assert.Equal(1, contact.Stats.UsedCount);
        }

        private class Locator : ServiceLocatorImplBase
        {
            protected override object DoGetInstance(Type serviceType, string key) =>
                serviceType == typeof(IContactStatsStorageService) ? Stats : throw new InvalidOperationException(serviceType.Name);
            protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => [DoGetInstance(serviceType, null)];
        }
    }
}
