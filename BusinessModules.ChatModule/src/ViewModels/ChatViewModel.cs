namespace BusinessModules.ChatModule.ViewModels
{
    using BusinessModules.ChatModule.Objects;
    using BusinessModules.ChatModule.Views;
    using Infrastructure.Common;
    using Infrastructure.Common.Events;
    using Infrastructure.Common.Helpers;
    using Infrastructure.Common.Interfaces.Chat;
    using Infrastructure.Common.Interfaces.Contacts;
    using Infrastructure.Common.Interfaces.Services;
    using Prism.Commands;
    using Prism.Events;
    using Proxies.ProxyServices.PTX;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;

    /// <summary>
    /// The chat panel: one ChatSessionViewModel per conversation, and the one shown. Requests to
    /// chat start the conversation on the server; created chats, stored conversations and
    /// messages are routed to their session by chat id.
    /// </summary>
    public class ChatViewModel : BaseViewModel
    {
        private readonly IPTXService _ptxService;
        private readonly IContactsManagerPrismService _contactsManager;
        private readonly IArchiveService _archiver;
        private readonly IImStorage _im;
        private ChatSessionViewModel _selectedChat;

        public ChatViewModel(IPTXService ps, IContactsManagerPrismService cm, IArchiveService arc, IImStorage im)
        {
            _ptxService = ps;
            _contactsManager = cm;
            _archiver = arc;
            _im = im;

            EventService.GetEvent<ProcessContactChatRequested>().Subscribe(c => _ptxService.StartChat(PTXChat.GetChatId(c)), ThreadOption.UIThread);
            EventService.GetEvent<ProcessGroupChatRequested>().Subscribe(g => _ptxService.StartChat(g.Identifier), ThreadOption.UIThread);
            EventService.GetEvent<StartChatRequested>().Subscribe(StartSelectedChat, ThreadOption.UIThread);
            EventService.GetEvent<TextChatCreated>().Subscribe(chat => SelectedChat = GetOrAddSession(chat), ThreadOption.UIThread);
            EventService.GetEvent<TextChatHistoryConversationReceived>().Subscribe(data => GetOrAddSession(data.chat), ThreadOption.UIThread);
            EventService.GetEvent<TextChatMessageReceived>().Subscribe(OnMessageReceived, ThreadOption.UIThread);
            ShowHistoryCommand = new DelegateCommand(() => UserInteractionHelper.ShowModelWindow<IMHistoryWindow, IMHistoryViewModel>(_archiver));
        }

        /// <summary>
        /// Opens the IM history window (the archived messages of a picked range, with export).
        /// </summary>
        public ICommand ShowHistoryCommand { get; }

        /// <summary>
        /// The chat command's request: a chat with the one selected contact, else with the selected
        /// group or the current one.
        /// </summary>
        private void StartSelectedChat()
        {
            var contacts = _contactsManager.GetSelectedContacts().ToList();
            var group = _contactsManager.GetSelectedGroups().FirstOrDefault() ?? _contactsManager.GetCurrentGroup();
            if (contacts.Count == 1)
                _ptxService.StartChat(PTXChat.GetChatId(contacts[0]));
            else if (group != null)
                _ptxService.StartChat(group.Identifier);
        }

        public ObservableCollection<ChatSessionViewModel> Chats { get; } = new ObservableCollection<ChatSessionViewModel>();

        /// <summary>
        /// The shown chat is opened; the one left is marked inactive.
        /// </summary>
        public ChatSessionViewModel SelectedChat
        {
            get => _selectedChat;
            set
            {
                if (Equals(_selectedChat, value))
                {
                    return;
                }

                if (_selectedChat != null) _selectedChat.IsActive = false;
                _selectedChat = value;
                _selectedChat?.Open();
                OnPropertyChanged(nameof(SelectedChat));
            }
        }

        public ChatSessionViewModel GetOrAddSession(IPTXChat chat)
        {
            var session = Chats.FirstOrDefault(s => s.Chat.ChatId.Equals(chat.ChatId));
            if (session == null)
            {
                session = new ChatSessionViewModel(_ptxService, _contactsManager, _archiver, _im) { Chat = chat };
                Chats.Add(session);
            }

            return session;
        }

        /// <summary>
        /// A message carrying a file gets its file info, as a sent one does in AddFileExe (a
        /// picture by its name's ending), and its file is loaded from the archiver.
        /// </summary>
        private void OnMessageReceived((IPTXChatMessage message, bool hasImage) data)
        {
            var session = GetOrAddSession(data.message.Chat);
            if (data.hasImage)
            {
                data.message.FileInfo = data.message.MessageText.IsImageFile()
                    ? new ImImageInfo(data.message) { Status = ImFileStatus.StartLoadingThumbnail }
                    : (IImFileInfo)new ImFileInfo(data.message) { Status = ImFileStatus.StartFileDownload };
                session.LoadImageAsync(data.message);
            }

            session.ProcessIncomingMessage(data.message, true);
        }
    }
}
