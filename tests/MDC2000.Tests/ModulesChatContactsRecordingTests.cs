using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BusinessModules.ChatModule.Objects;
using BusinessModules.ChatModule.ViewModels;
using BusinessModules.ContactsModule.Services;
using BusinessModules.RecordingManagerModule;
using CommonServiceLocator;
using Infrastructure.Common.UIControls.PersonalGroupContextMenu;
using Infrastructure.Persistence;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces;
using Infrastructure.Common.Interfaces.Chat;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using IprsHandler;
using Prism.Events;
using Proxies.ProxyServices.PTX;
using Xunit;

namespace MDC2000.Tests
{
    [Collection("ServiceLocator")]
    public class ModulesChatContactsRecordingTests
    {
        // The chat panel routes each received message to the session of its chat (one session per
        // chat id), logs it once however often it arrives, and counts it.
        [Fact]
        public void ChatPanelRoutesReceivedMessagesToOneSessionPerChat()
        {
            var events = TestSupport.Events(new NoStats());
            var chats = new ChatViewModel(null, new ContactsManagerPrismService(null, events, null, null), null, null);
            var chat = PTXChat.GetOrCreate(new PTXChatId(TextDialogType.Chat, 910001));
            PTXChatMessage Message(uint id, IPTXChat c) =>
                new(id, 910001, true) { Chat = c, MessageText = "hi", MessageState = PTXChatMessageState.Read, DateTime = DateTime.Now };
            var first = Message(1, chat);

            events.GetEvent<TextChatMessageReceived>().Publish((first, false));
            events.GetEvent<TextChatMessageReceived>().Publish((first, false));
            events.GetEvent<TextChatMessageReceived>().Publish((Message(2, chat), false));
            events.GetEvent<TextChatMessageReceived>().Publish((Message(1, PTXChat.GetOrCreate(new PTXChatId(TextDialogType.Group, 910002))), false));

            Assert.Equal(2, chats.Chats.Count);
            var session = chats.Chats[0];
            Assert.Same(chat, session.Chat);
            Assert.Equal(2, session.Log.Messages.Count);
            Assert.Equal(2, session.MessageCount);
            Assert.Same(PTXContact.Get(910001), session.ContactOrGroup);
        }

        // A received message flagged as carrying a file gets its file info (archiver key and file
        // name) and its file is loaded from the archiver into the incoming files.
        [Fact]
        public void ReceivedFileMessageGetsItsFileInfoAndIsLoaded()
        {
            var events = TestSupport.Events(new NoStats());
            var loaded = new List<IImFileInfo>();
            var archiver = TestSupport.Fake<IArchiveService>(c =>
            {
                loaded.Add((IImFileInfo)c.Args[0]);
                return Task.FromResult(true);
            });
            _ = new ChatViewModel(null, new ContactsManagerPrismService(null, events, null, null), archiver, null);
            var message = new PTXChatMessage(3, 910004, true)
            {
                Chat = PTXChat.GetOrCreate(new PTXChatId(TextDialogType.Chat, 910004)),
                MessageText = "k7_1700000000000_report.pdf", MessageState = PTXChatMessageState.Read, DateTime = DateTime.Now
            };

            events.GetEvent<TextChatMessageReceived>().Publish((message, true));

            var info = Assert.IsType<ImFileInfo>(message.FileInfo);
            Assert.Equal("k7", info.ArchiverKey);
            Assert.Equal("1700000000000_report.pdf", info.FileName);
            Assert.Same(info, Assert.Single(loaded));
            Assert.Equal(ImFileStatus.FileReady, info.Status);
        }

        // Once signed in (Connected), the contacts hub keeps the engine's contact book: a contact the
        // dispatcher adds goes to the engine, which reports it in its contact list; it joins the hub's
        // presence and, after the burst throttle, the merged list; one removed through the engine leaves both.
        [Fact]
        public async Task ContactsHubFollowsTheEnginesContactBook()
        {
            // The hub is one per process, made on the run's shared aggregator (see TestSupport).
            var events = TestSupport.Shared;
            var hub = ContactsModuleDataProvider.Instance;
            var info = TestSupport.Dispatcher(events);
            var im = TestSupport.Fake<IImStorage>(_ => null);
            IPTXService ptx = new PtxProxyService(events, new IprsRemoteUi(events, info, im), info, im);
            events.GetEvent<PTXStateArrived>().Publish(UIOverallState.Connected);

            ptx.AddNewContact(910012, "Dana");
            var contact = PTXContact.Get(910012);
            await TestHttpServer.Until(() => hub.AllContacts.Contains(contact));

            Assert.Equal("Dana", contact.Name);
            Assert.Contains(contact, hub.ContactList.Presence);

            ptx.RemoveContact(910012);
            await TestHttpServer.Until(() => !hub.AllContacts.Contains(contact));

            Assert.DoesNotContain(contact, hub.ContactList.Presence);
        }

        // Work posted to the UI thread, run when the test says (the dispatcher's turn after a command).
        private sealed class UiQueue : System.Threading.SynchronizationContext
        {
            public readonly Queue<(System.Threading.SendOrPostCallback, object)> Posts = new();
            public override void Post(System.Threading.SendOrPostCallback d, object state) => Posts.Enqueue((d, state));
            public void Run() { while (Posts.Count > 0) { var (d, s) = Posts.Dequeue(); d(s); } }
        }

        // The personal-group menu's "new group" asks the engine for the group and, once the engine
        // reports it (with the typed name) into the contacts hub, adds the menu's contact to it.
        [Fact]
        public async Task NewPersonalGroupFromTheMenuGetsItsContact()
        {
            // The hub the menu reads is the run's one, on the shared aggregator (see TestSupport). The
            // stand-in engine answers inside the call; the hub takes a new group on the UI thread, after
            // the command (as the program's dispatcher runs it).
            var events = TestSupport.Shared;
            ServiceLocator.SetLocatorProvider(() => new Locator(events, new NoStats()));
            var ui = new UiQueue();
            events.GetEvent<PtxGroupAdded>().SynchronizationContext = ui;
            try
            {
                var info = TestSupport.Dispatcher(events);
                var im = new ImStorageService(events);
                IPTXService engine = new PtxProxyService(events, new IprsRemoteUi(events, info, im), info, im);
                var contact = PTXContact.GetOrCreate(910011);
                var menu = new PersonalGroupContextMenuViewModel(new ContactsManagerPrismService(null, events, null, null), engine)
                {
                    TargetContact = contact,
                    NewPGName = "équipe 910011"
                };

                menu.AddToNewGroup.Execute();
                // The user clears the name box before the engine's answer is taken.
                menu.NewPGName = "";
                ui.Run();
                IContactGroup Group() => ContactsModuleDataProvider.Instance.PersonalAndAdHocGroups.FirstOrDefault(g => g.Name == "équipe 910011");
                await TestHttpServer.Until(() => Group()?.Presence.Contains(contact) == true);

                Assert.True(Group().IsPersonal);
            }
            finally
            {
                events.GetEvent<PtxGroupAdded>().SynchronizationContext = null;
            }
        }

        private class RecordStore : IRecordingInfoStorageService
        {
            public readonly List<RecordingInfo> Added = new List<RecordingInfo>();
            public void AddRecord(RecordingInfo info) => Added.Add(info);
            public readonly List<RecordingInfo> Updated = new List<RecordingInfo>();
            public void UpdateRecord(RecordingInfo info) => Updated.Add(info);
            public IEnumerable<RecordingInfo> GetAll() => Added;
        }

        // Once the module activates it, the recording service follows each recorded session: every
        // talker turn becomes one stored segment, its offset and duration taken from the growth of
        // the session's WAV file (44-byte header, 16 bytes per ms); the dispatcher's own turn, as the
        // engine reports it on PTT down, is an outgoing segment under the dispatcher's name; the turn
        // still open when the recording stops is stored too, and talker changes of other sessions are
        // ignored. An edited comment is saved to the store.
        [Fact]
        public async Task RecordingServiceStoresOneSegmentPerTalkerTurn()
        {
            var file = Path.GetTempFileName();
            try
            {
                var es = new EventAggregator();
                var info = TestSupport.Dispatcher(es);
                var im = TestSupport.Fake<IImStorage>(_ => null);
                IPTXService ptx = new PtxProxyService(es, new IprsRemoteUi(es, info, im), info, im);
                var store = new RecordStore();
                var service = new RecordingService(es, store, info);
                service.Activate();
                info.StoredDetails.Site.PTTServer = "127.0.0.1";
                info.StoredDetails.UserSipName = "4712";
                Assert.True(ptx.SignIn(info.StoredDetails));
                await TestHttpServer.Until(() => info.DispatcherUserDisplayName == "4712");
                // The engine takes the call and reports it (SetOriginatingCall); under Mono the program's PTXCall for
                // it stops at its WPF-bound label.
                try { ptx.Call([PTXContact.GetOrCreate(910013)]); } catch (FileNotFoundException) { }
                var talker = es.GetEvent<PTXTalkerNameArrived>();
                var start = new DateTime(2024, 1, 1, 12, 0, 0);

                es.GetEvent<IsRecordingChanged>().Publish((true, 910013UL, file));
                talker.Publish((PTXTalkerStatus.OtherSide, null, 910013UL, start));
                File.WriteAllBytes(file, new byte[44 + 16 * 1000]);
                talker.Publish((PTXTalkerStatus.OtherSide, null, 910013UL, start)); // the same turn reported again keeps its segment
                talker.Publish((PTXTalkerStatus.Idle, null, 8UL, start));
                talker.Publish((PTXTalkerStatus.Idle, null, 910013UL, start));
                ptx.PTTDown(910013);
                File.WriteAllBytes(file, new byte[44 + 16 * 3000]);
                es.GetEvent<IsRecordingChanged>().Publish((false, 910013UL, string.Empty));
                GC.KeepAlive(service);

                Assert.Equal(2, store.Added.Count);
                Assert.True(store.Added[0].Incoming);
                Assert.Equal(0, store.Added[0].Offset);
                Assert.Equal(TimeSpan.FromSeconds(1).Ticks, store.Added[0].Duration);
                Assert.Equal((false, "4712"), (store.Added[1].Incoming, store.Added[1].Talker));
                Assert.Equal(TimeSpan.FromSeconds(1).Ticks, store.Added[1].Offset);
                Assert.Equal(TimeSpan.FromSeconds(2).Ticks, store.Added[1].Duration);
                Assert.Equal(file, store.Added[1].FileName);

                es.GetEvent<RecordingCommentChanged>().Publish(store.Added[0]);
                Assert.Same(store.Added[0], Assert.Single(store.Updated));
                ptx.SignOut();
            }
            finally
            {
                File.Delete(file);
            }
        }

        // A chat with a personal group the engine reports inactive opens read-only: a message typed
        // into it asks the engine to open the chat again and, the group still inactive, is not sent.
        // A session with no chat assigned yet sends nothing either.
        [Fact]
        public void ChatWithInactiveGroupSendsNothing()
        {
            var events = TestSupport.Events(new NoStats());
            var info = TestSupport.Dispatcher(events);
            var im = TestSupport.Fake<IImStorage>(_ => null);
            var ui = new IprsRemoteUi(events, info, im);
            var engine = new PtxProxyService(events, ui, info, im);
            var calls = new List<string>();
            var ptx = TestSupport.Fake<IPTXService>(c => { calls.Add(c.MethodName); return c.MethodBase.Invoke(engine, c.Args); });
            var chats = new ChatViewModel(ptx, new ContactsManagerPrismService(null, events, null, null), null, null);
            ui.GroupStateChanged(new GroupId { m_id_num = 910020, m_type = new GroupIdType { m_cab_type = CABGroupType.GROUP, m_group_type = GroupType.Personal } },
                GroupState.DYNAMIC_GROUP_NOT_ACTIVE);

            events.GetEvent<ProcessGroupChatRequested>().Publish(PTXContactGroup.Get(910020));
            chats.SelectedChat.MessageInput = "hi";
            chats.SelectedChat.SendMessageCommand.Execute(null);
            var unassigned = new ChatSessionViewModel(ptx, new ContactsManagerPrismService(null, events, null, null), null, null) { MessageInput = "hi" };
            unassigned.SendMessageCommand.Execute(null);

            Assert.Equal(2, calls.Count(n => n == "StartChat"));
            Assert.DoesNotContain("SendTextMessage", calls);
        }
    }
}
