namespace BusinessModules.ChatModule.ViewModels
{
    using Infrastructure.Common;
    using Infrastructure.Common.Enums;
    using Infrastructure.Common.Events;
    using Infrastructure.Common.Extensions;
    using Infrastructure.Common.Helpers;
    using Infrastructure.Common.Interfaces.Chat;
    using Infrastructure.Common.Interfaces.Contacts;
    using Infrastructure.Common.Interfaces.Services;
    using Infrastructure.Common.Interfaces.Session;
    using BusinessModules.ChatModule.Objects;
    using CommonServiceLocator;
    using Infrastructure.Localization;
    using Prism.Commands;
    using Prism.Events;
    using Proxies.ProxyServices.PTX;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;

    public class ChatSessionViewModel : BaseViewModel, IChatCommands
    {
        private readonly IPTXService _ptxService;

        private readonly IContactsManagerPrismService _contactsManager;
        private readonly IArchiveService _archiver;
        private readonly IImStorage _im;

        private string _messageInput;
        private int _numOfMsgsToSend;

        public AudioRecorder AudioRecorder
        {
            get => _audioRecorder;
            set
            {
                if (Equals(_audioRecorder, value))
                {
                    return;
                }

                _audioRecorder = value;
                OnPropertyChanged(nameof(AudioRecorder));
            }
        }

        public ChatSessionViewModel(IPTXService ps, IContactsManagerPrismService cm, IArchiveService arc, IImStorage im)
        {
            Log = new ChatLog(this);
            _messageInput = string.Empty;
            this._ptxService = ps;
            this._archiver = arc;
            this._im = im;
            this._contactsManager = cm;

            SendMessageCommand = new DelegateCommand(SendMessage);

            AudioRecorder = new AudioRecorder();

            AddFileCommand = new DelegateCommand<string>(AddFileExe);
            CloseChatCommand = new DelegateCommand(CloseChat);
            // The clear is carried out only after the user confirms with Yes.
            ClearCommand = new DelegateCommand(async () => await ConfirmAndClearAsync().ConfigureAwait(true));

            ResendMessageCommand = new DelegateCommand<IPTXChatMessage>(ResendMessage);
            DownloadHighQualityImageCommand = new DelegateCommand<IPTXChatMessage>(DownloadHighQualityImageCommandExe);
            EditImageCommand = new DelegateCommand<IPTXChatMessage>(EditImageExe);

            // Handlers run on the UI thread because they change bound properties and the message
            // collection.
            EventService.GetEvent<TextChatMessageStateArrived>().Subscribe(MessageStateArrived, ThreadOption.UIThread);
            EventService.GetEvent<PtxContactUpdated>().Subscribe(ContactUpdated, ThreadOption.UIThread);
            EventService.GetEvent<PtxGroupUpdated>().Subscribe(GroupUpdated, ThreadOption.UIThread);

            // Each change of Chat re-resolves the contact or group and adds a new set of
            // subscriptions.
            this.OnPropertyChanges(c => c.Chat)
                .Subscribe(ChatChanged);
        }

        private async Task ConfirmAndClearAsync()
        {
            var result = await UserInteractionHelper.ShowMessageAsync("ClearChatConfirmation_Txt".Localize(), "ConfirmationTitle".Localize(), UserMessageOption.YesNo).ConfigureAwait(true);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            this.Clear();
        }

        /// <summary>
        /// The size is checked before the file is read into memory. Files over MaxFileSize (50
        /// MiB) return false and nothing is written to the destination.
        /// </summary>
        private async Task<bool> CopyFileAsync(string sourcePath, string destinationPath)
        {
            bool isSucceed = true;
            await Task.Run(() =>
            {
                try
                {
                    if (new System.IO.FileInfo(sourcePath).Length > MaxFileSize)
                    {
                        isSucceed = false;
                        return;
                    }

                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (FileStream file = new FileStream(sourcePath, FileMode.Open, FileAccess.Read))
                        {
                            file.CopyTo(ms);
                        }

                        if (ms.Length > MaxFileSize)
                        {
                            isSucceed = false;
                            return;
                        }

                        SaveFileFromStream(ms, destinationPath);
                    }
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    LoggerHelper.Error("fail to copy file, ", e);
                    isSucceed = false;
                }
            });

            return isSucceed;
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file at destinationPath.
        /// </summary>
        private void SaveFileFromStream(MemoryStream ms, string destinationPath)
        {
            byte[] bytes = ms.ToArray();
            using (FileStream file = new FileStream(destinationPath, FileMode.Create))
            {
                file.Write(bytes, 0, bytes.Length);
                ms.Dispose();
            }
        }

        /// <summary>
        /// Contact chats look up or create the contact by chat id. Group chats resolve by GroupId.
        /// Name changes on either raise ContactName.
        /// </summary>
        private void ChatChanged(IPTXChat chat)
        {
            switch (Chat.ChatId.Type)
            {
                case IprsHandler.TextDialogType.Chat:
                    ContactOrGroup = _contactsManager.GetContactOrCreate(Chat.ChatId.Id);
                    chat.Contact?.OnAnyPropertyChanges()
                        .Subscribe(_ => RaisePropertyChanged(nameof(ContactName)));
                    break;
                case IprsHandler.TextDialogType.Group:
                    ContactOrGroup = PTXContactGroup.Get(chat.GroupId);
                    _contactsManager.GetGroup(Chat.GroupId)?.OnAnyPropertyChanges()
                        .Subscribe(_ => RaisePropertyChanged(nameof(ContactName)));
                    break;
            }

            ContactOrGroup?.OnPropertyChanges(c => c.Name)
                .Subscribe(_ => RaisePropertyChanged(nameof(ContactName)));
        }

        /// <summary>
        /// Clears the local log and counter, then asks the service to clear the stored history for
        /// this chat.
        /// </summary>
        public void Clear()
        {
            Log.Messages.Clear();
            MessageCount = 0;
            LastUpdateTime = DateTime.Now;
            this._ptxService.ClearChatConversationHistory(Chat.ChatId);
        }

        /// <summary>
        /// The event carries either a single contact or a list. When the single contact is null the
        /// list is searched, so it must not be null in that case.
        /// </summary>
        private void ContactUpdated((Infrastructure.Common.Interfaces.Contacts.IContact contact, List<Infrastructure.Common.Interfaces.Contacts.IContact> contacts) data)
        {
            if (data.contact != null)
            {
                if (!data.contact.ID.Equals(Chat.ChatId.Id))
                {
                    return;
                }
            }
            else
            {
                if (!data.contacts.Any(i => i.ID.Equals(Chat.ChatId.Id)))
                {
                    return;
                }
            }

            RefreshSendButton();
        }

        private void GroupUpdated(IContactGroup group)
        {
            if (!Chat.ChatId.Id.Equals(group.CallID()))
            {
                return;
            }

            RefreshSendButton();
        }

        /// <summary>
        /// Only outgoing messages are updated, and only those whose state is not None. Ids not in
        /// the log are ignored.
        /// </summary>
        private void MessageStateArrived((PTXChatMessageState state, HashSet<uint> ids) data)
        {
            foreach (var msg in Log.Messages.Where(m => !m.Incoming))
            {
                if (data.ids.Contains(msg.Id) && msg.MessageState != PTXChatMessageState.None)
                {
                    //massage update ui
                    msg.MessageState = data.state;
                }
            }
        }

        private void CloseChat()
        {
            IsActive = false;
        }

        private void SendMessage()
        {
            // A recording in progress takes priority over typed text. One second or more is sent
            // as a file and the method returns, so the text stays in the input. Anything shorter
            // is discarded and the text is sent instead.
            if (AudioRecorder.WaveIn != null)
            {
                if (AudioRecorder.CurrentTime.TotalSeconds >= 1)
                {
                    AudioRecorder.StopRecording();
                    AudioRecorder.SaveToFile();
                    AddFileCommand.Execute(AudioRecorder.FilePath);
                    return;
                }
                    
                else
                    AudioRecorder.RemoveRecording();
            }

            // Activation is tried before the Failed check below, so a failed chat gets a StartChat
            // request even though this message is not sent.
            TryActivate();

            // An empty or whitespace-only input is never sent. A chat still in Failed state after
            // TryActivate drops the send.
            if (Chat == null || string.IsNullOrWhiteSpace(MessageInput) || Chat.State == PTXChatState.Failed)
            {
                return;
            }

            var msgsToSend = GetMsgsToSend();
            msgsToSend.ForEach(msg => _ptxService.SendTextMessage(Chat.ChatId, msg));
            MessageInput = string.Empty;
            TxtOfLimitOfMessageTxtBlock = string.Empty;
            // Resets the split count without going through MessageInput, so the next input change
            // recomputes it.
            _numOfMsgsToSend = 1; // resetting
        }

        private List<string> GetMsgsToSend()
        {
            var msgs = new List<string> { };

            // Each case expects MessageInput long enough for its fixed 167-character slices, so
            // _numOfMsgsToSend must come from the current input.
            // UpdateNumOfMsgsToSendAndTxtOfLimitOfMessageTxtBlock keeps them in step on every
            // change.
            switch (_numOfMsgsToSend)
            {
                case 1:
                    msgs.Add(MessageInput);
                    break;

                // Every part begins with a 6-character "(i/n) " prefix. Part 1 therefore carries
                // 161 characters, and the 6 characters cut off go to the front of part 2. Example:
                // 300 characters gives rem1 of 133, which is at most 155, so two parts of 167 and
                // 145 characters.
                case 2:
                    var first = MessageInput.Substring(0, MsgPartLength);
                    var rem1 = MessageInput.Substring(MsgPartLength, MessageInput.Length - first.Length);
                    // The remainder fits in the last part only if that part still has room after
                    // its own prefix and the 6 characters carried over: 167 - 6 - 6 = 155. Longer
                    // remainders add a third part.
                    if (rem1.Length <= MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize)
                    {
                        msgs.Add($"{"(1/2) ".ToNativeDigits()}{first.Substring(0, MsgPartLength - PartNumIndicatorSize)}");
                        msgs.Add($"{"(2/2) ".ToNativeDigits()}{first.Substring(MsgPartLength - PartNumIndicatorSize, PartNumIndicatorSize)}{rem1}");
                    }
                    else
                    {
                        msgs.Add($"{"(1/3) ".ToNativeDigits()}{first.Substring(0, MsgPartLength - PartNumIndicatorSize)}");
                        msgs.Add($"{"(2/3) ".ToNativeDigits()}{first.Substring(MsgPartLength - PartNumIndicatorSize, PartNumIndicatorSize)}{rem1.Substring(0, MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize)}");
                        msgs.Add($"{"(3/3) ".ToNativeDigits()}{rem1.Substring(MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize)}");
                    }

                    break;
                // 335 to 501 characters. Each carried-over chunk grows by 6 per part, so part 3
                // begins with 12 characters from second. A remainder fits only within 167 - 18 =
                // 149 characters.
                case 3:
                    first = MessageInput.Substring(0, MsgPartLength);
                    // 334 and 501 below are two and three times MsgPartLength. They must change
                    // together with the constant.
                    var second = MessageInput.Substring(MsgPartLength, MsgPartLength);

                    var rem2 = MessageInput.Substring(334, MessageInput.Length - first.Length - second.Length);
                    if (rem2.Length <= MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize - PartNumIndicatorSize)
                    {
                        msgs.Add($"{"(1/3) ".ToNativeDigits()}{first.Substring(0, MsgPartLength - PartNumIndicatorSize)}");
                        msgs.Add($"{"(2/3) ".ToNativeDigits()}{first.Substring(MsgPartLength - PartNumIndicatorSize, PartNumIndicatorSize)}{second.Substring(0, MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize)}");
                        msgs.Add($"{"(3/3) ".ToNativeDigits()}{second.Substring(MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize, PartNumIndicatorSize + PartNumIndicatorSize)}{rem2}");
                    }
                    else
                    {
                        msgs.Add($"{"(1/4) ".ToNativeDigits()}{first.Substring(0, MsgPartLength - PartNumIndicatorSize)}");
                        msgs.Add($"{"(2/4) ".ToNativeDigits()}{first.Substring(MsgPartLength - PartNumIndicatorSize, PartNumIndicatorSize)}{second.Substring(0, MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize)}");
                        msgs.Add($"{"(3/4) ".ToNativeDigits()}{second.Substring(MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize, PartNumIndicatorSize + PartNumIndicatorSize)}{rem2.Substring(0, MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize - PartNumIndicatorSize)}");
                        msgs.Add($"{"(4/4) ".ToNativeDigits()}{rem2.Substring(MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize - PartNumIndicatorSize)}");
                    }

                    break;

                // 502 to 668 characters. Part 4 begins with 18 characters carried from third,
                // leaving 167 - 24 = 143 for rem3 before a fifth part is needed.
                case 4:
                    first = MessageInput.Substring(0, MsgPartLength);
                    second = MessageInput.Substring(MsgPartLength, MsgPartLength);
                    var third = MessageInput.Substring(334, MsgPartLength);

                    var rem3 = MessageInput.Substring(501, MessageInput.Length - first.Length - second.Length - third.Length);
                    if (rem3.Length <= MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize - PartNumIndicatorSize - PartNumIndicatorSize)
                    {
                        msgs.Add($"{"(1/4) ".ToNativeDigits()}{first.Substring(0, MsgPartLength - PartNumIndicatorSize)}");
                        msgs.Add($"{"(2/4) ".ToNativeDigits()}{first.Substring(MsgPartLength - PartNumIndicatorSize, PartNumIndicatorSize)}{second.Substring(0, MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize)}");
                        msgs.Add($"{"(3/4) ".ToNativeDigits()}{second.Substring(MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize, PartNumIndicatorSize + PartNumIndicatorSize)}{third.Substring(0, MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize - PartNumIndicatorSize)}");
                        msgs.Add($"{"(4/4) ".ToNativeDigits()}{third.Substring(MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize - PartNumIndicatorSize, PartNumIndicatorSize + PartNumIndicatorSize + PartNumIndicatorSize)}{rem3}");
                    }
                    else
                    {
                        msgs.Add($"{"(1/5) ".ToNativeDigits()}{first.Substring(0, MsgPartLength - PartNumIndicatorSize)}");
                        msgs.Add($"{"(2/5) ".ToNativeDigits()}{first.Substring(MsgPartLength - PartNumIndicatorSize, PartNumIndicatorSize)}{second.Substring(0, MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize)}");
                        msgs.Add($"{"(3/5) ".ToNativeDigits()}{second.Substring(MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize, PartNumIndicatorSize + PartNumIndicatorSize)}{third.Substring(0, MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize - PartNumIndicatorSize)}");
                        msgs.Add($"{"(4/5) ".ToNativeDigits()}{third.Substring(MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize - PartNumIndicatorSize, PartNumIndicatorSize + PartNumIndicatorSize + PartNumIndicatorSize)}{rem3.Substring(0, MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize - PartNumIndicatorSize - PartNumIndicatorSize)}");
                        msgs.Add($"{"(5/5) ".ToNativeDigits()}{rem3.Substring(MsgPartLength - PartNumIndicatorSize - PartNumIndicatorSize - PartNumIndicatorSize - PartNumIndicatorSize)}");
                    }

                    break;
            }

            return msgs;
        }

        private async void AddFileExe(string sourcePath)
        {
            string fileName = Path.GetFileName(sourcePath);
            // Long names keep their last MaxFileNameLength characters, so the extension survives
            // the cut.
            if (fileName.Length > MaxFileNameLength)
                fileName = fileName.Substring(fileName.Length - MaxFileNameLength);
            // Milliseconds since the Unix epoch make the file key unique per upload. The key is
            // placed in front of the file name in MessageText.
            var ms = (ulong)DateTime.Now.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
            var fileKey = $"_{ms}_";
            var msgToSend = new PTXChatMessage((uint)_im.GetNextMessageId(), ServiceLocator.Current.TryResolve<IDispatcherInformationService>().DispatcherUserID, false)
            {
                Chat = Chat,
                MessageState = PTXChatMessageState.InitSending,
                MessageText = fileKey + fileName,
                DateTime = DateTime.Now
            };

            // The image check runs on MessageText, after the key has been prefixed, so it depends
            // only on the file name's ending.
            bool isImage = msgToSend.MessageText.IsImageFile();
            msgToSend.FileInfo =
                !isImage ? new ImFileInfo(msgToSend) { Status = ImFileStatus.InitFileUpload } : (IImFileInfo)new ImImageInfo(msgToSend) { Status = ImFileStatus.ImageInitThumbnailUpload };

            // if it's an image, try to resize to Medium image 
            if (isImage)
            {
                var resizer = new ImageResizer(MaxThumbnailByteSize, sourcePath, msgToSend.FileInfo.LocalPath);
                try
                {
                    await resizer.ScaleImageAsync(false).ConfigureAwait(true);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is OutOfMemoryException)
                {
                    LoggerHelper.Error("fail to resize image, ", e);
                    return;
                }
            }
            else if (!await CopyFileAsync(sourcePath, msgToSend.FileInfo.LocalPath).ConfigureAwait(true))
            {
                UserInteractionHelper.ShowInfoMessageAsync("UploadLimit_Lbl".Localize(), "Error_Lbl".Localize());
                return;
            }

            // The message enters the log only after the local copy or resize has finished. An
            // oversized file returns before this and leaves no log entry.
            Log.Messages.Add(msgToSend);
            msgToSend.FileInfo.Status = ImFileStatus.InitUpload;
            var archiverKey = await _archiver.UploadImImageFile(msgToSend.FileInfo, Chat.ChatId.Id);// upload regardless if it's an image or not
            if (string.IsNullOrEmpty(archiverKey))
            {
                LoggerHelper.Error("can't send the image to IPRS because the Archiver failed to create the file key");
                return;
            }

            msgToSend.FileInfo.ArchiverKey = archiverKey;
            // The archiver key is prefixed on top of the time key. The text that is sent is then
            // archiverKey + "_ms_" + fileName.
            msgToSend.MessageText = archiverKey + msgToSend.MessageText;
            // The message's own id is passed, so later state updates for this id reach the entry
            // already in the log.
            _ptxService.SendTextMessage(Chat.ChatId, msgToSend.MessageText, msgToSend.Id, true);
        }

        /// <summary>
        /// Messages with a file are re-uploaded from the local copy as a new message with a new id
        /// and key. Text messages are sent again as new text.
        /// </summary>
        private void ResendMessage(IPTXChatMessage msg)
        {
            if (Chat == null || string.IsNullOrWhiteSpace(msg.MessageText) || Chat.State == PTXChatState.Failed)
            {
                return;
            }

            if (msg.FileInfo != null)
            {
                AddFileExe(msg.FileInfo.LocalPath);
                return;
            }

            _ptxService.SendTextMessage(Chat.ChatId, msg.MessageText);
        }

        public IPTXChat Chat
        {
            get => _chat;
            set
            {
                if (Equals(_chat, value))
                {
                    return;
                }

                _chat = value;
                OnPropertyChanged(nameof(ContactName));
                OnPropertyChanged(nameof(Chat));
            }
        }

        public IChatLog Log
        {
            get => _chatLog;
            set
            {
                if (Equals(_chatLog, value))
                {
                    return;
                }

                _chatLog = value;
                OnPropertyChanged(nameof(Log));
            }
        }

        public ICommand SendMessageCommand
        {
            get => _sendMessageCommand;
            set
            {
                if (Equals(_sendMessageCommand, value))
                {
                    return;
                }

                _sendMessageCommand = value;
                OnPropertyChanged(nameof(SendMessageCommand));
            }
        }

        public ICommand AddFileCommand
        {
            get => _addFileCommand;
            set
            {
                if (Equals(_addFileCommand, value))
                {
                    return;
                }

                _addFileCommand = value;
                OnPropertyChanged(nameof(AddFileCommand));
            }
        }

        public ICommand CloseChatCommand
        {
            get => _closeChatCommand;
            set
            {
                if (Equals(_closeChatCommand, value))
                {
                    return;
                }

                _closeChatCommand = value;
                OnPropertyChanged(nameof(CloseChatCommand));
            }
        }

        public ICommand ClearCommand
        {
            get => _clearCommand;
            set
            {
                if (Equals(_clearCommand, value))
                {
                    return;
                }

                _clearCommand = value;
                OnPropertyChanged(nameof(ClearCommand));
            }
        }

        public bool HistoryRequested
        {
            get => _historyRequested;
            set
            {
                if (_historyRequested == value)
                {
                    return;
                }

                _historyRequested = value;
                OnPropertyChanged(nameof(HistoryRequested));
            }
        }

        public bool IsActive
        {
            get => _isActive;
            set
            {
                if (_isActive == value)
                {
                    return;
                }

                _isActive = value;
                OnPropertyChanged(nameof(IsActive));
            }
        }

        public DateTime LastUpdateTime
        {
            get { return _lastUpdateTime; }
            set
            {
                if (DateTime.Equals(_lastUpdateTime, value))
                {
                    return;
                }

                _lastUpdateTime = value;
                OnPropertyChanged(nameof(LastUpdateTime));
            }
        }

        public ICallable ContactOrGroup
        {
            get => _contactOrGroup;
            set
            {
                if (Equals(_contactOrGroup, value))
                {
                    return;
                }

                _contactOrGroup = value;
                OnPropertyChanged(nameof(ContactName));
                OnPropertyChanged(nameof(ContactOrGroup));
            }
        }

        public string ContactName => Chat == null
            ? "NoChat_Lbl".Localize()
            : ContactOrGroup?.Name ??
              Chat.ChatId.Id.ToString();

        public string TxtOfLimitOfMessageTxtBlock
        {
            get => txtOfLimitOfMessageTxtBlock;
            set
            {
                if (string.Equals(txtOfLimitOfMessageTxtBlock, value, StringComparison.Ordinal))
                {
                    return;
                }

                txtOfLimitOfMessageTxtBlock = value;
                OnPropertyChanged(nameof(TxtOfLimitOfMessageTxtBlock));
            }
        }

        public int MessageCount
        {
            get => _messageCount;
            set
            {
                if (_messageCount == value)
                {
                    return;
                }

                _messageCount = value;
                OnPropertyChanged(nameof(CanClear));
                OnPropertyChanged(nameof(MessageCount));
            }
        }

        public bool CanClear => MessageCount > 0;

        public string MessageInput
        {
            get => _messageInput;
            set
            {
                if (string.Equals(_messageInput, value, StringComparison.Ordinal))
                {
                    return;
                }

                _messageInput = value;
                UpdateNumOfMsgsToSendAndTxtOfLimitOfMessageTxtBlock(value);
                RefreshSendButton();
                RaisePropertyChanged("MessageInput");
            }
        }

        /// <summary>
        /// Two outputs are derived here. One is the number of 167-character slices that
        /// GetMsgsToSend cuts. The other is the "remaining/parts" counter text, which counts 161
        /// usable characters per part because of the prefix.
        /// </summary>
        private void UpdateNumOfMsgsToSendAndTxtOfLimitOfMessageTxtBlock(string newMessageInput)
        {
            var msg1Size = MaxMsgSize;

            // reset to 1
            var newTxtOfLimitOfMessageTxtBlock = string.Empty;
            var newNumOfMsgsToSend = 1;
            int lengthOfMessageInput = newMessageInput?.Length ?? 0;

            // check the range of char number of the text to determine the new number of messages to send
            if (lengthOfMessageInput >= 0 && lengthOfMessageInput < msg1Size)
            {
                if (lengthOfMessageInput >= msg1Size - 10)
                {
                    newNumOfMsgsToSend = 1;
                    newTxtOfLimitOfMessageTxtBlock = $"{msg1Size - lengthOfMessageInput}/1";
                }
            }
            else if (lengthOfMessageInput == msg1Size)
            {
                newNumOfMsgsToSend = 1;
                newTxtOfLimitOfMessageTxtBlock = "0/1";
            }
            else if (lengthOfMessageInput > msg1Size && lengthOfMessageInput <= msg1Size + MaxMsgSize)
            {
                newNumOfMsgsToSend = 2;
            }
            else if (lengthOfMessageInput > msg1Size + MaxMsgSize && lengthOfMessageInput <= msg1Size + MaxMsgSize + MaxMsgSize)
            {
                newNumOfMsgsToSend = 3;
            }
            else if (lengthOfMessageInput > msg1Size + MaxMsgSize + MaxMsgSize && lengthOfMessageInput <= msg1Size + MaxMsgSize + MaxMsgSize + MaxMsgSize)
            {
                newNumOfMsgsToSend = 4;
            }

            // update txt of limit of message (if newNumOfMsgsToSend > 1)
            if (lengthOfMessageInput > msg1Size)
            {
                int MaxMsgSizeAfterDecreasingPartNumIndicatorSize = MsgPartLength - PartNumIndicatorSize;
                // Here the counter bands use multiples of 161, not 167. Example: 200 characters
                // gives 161 - (200 - 161) = 122, shown as "122/2".
                if (lengthOfMessageInput > MaxMsgSizeAfterDecreasingPartNumIndicatorSize && lengthOfMessageInput <= MaxMsgSizeAfterDecreasingPartNumIndicatorSize + MaxMsgSizeAfterDecreasingPartNumIndicatorSize)
                {
                    newTxtOfLimitOfMessageTxtBlock =
                        $"{MaxMsgSizeAfterDecreasingPartNumIndicatorSize - (lengthOfMessageInput - MaxMsgSizeAfterDecreasingPartNumIndicatorSize)}/2";
                }
                else if (lengthOfMessageInput > MaxMsgSizeAfterDecreasingPartNumIndicatorSize + MaxMsgSizeAfterDecreasingPartNumIndicatorSize
                    && lengthOfMessageInput <= MaxMsgSizeAfterDecreasingPartNumIndicatorSize + MaxMsgSizeAfterDecreasingPartNumIndicatorSize + MaxMsgSizeAfterDecreasingPartNumIndicatorSize)
                {
                    newTxtOfLimitOfMessageTxtBlock =
                        $"{MaxMsgSizeAfterDecreasingPartNumIndicatorSize - (lengthOfMessageInput - (2 * MaxMsgSizeAfterDecreasingPartNumIndicatorSize))}/3";
                }
                else if (lengthOfMessageInput > MaxMsgSizeAfterDecreasingPartNumIndicatorSize + MaxMsgSizeAfterDecreasingPartNumIndicatorSize + MaxMsgSizeAfterDecreasingPartNumIndicatorSize
                    && lengthOfMessageInput <= MaxMsgSizeAfterDecreasingPartNumIndicatorSize + MaxMsgSizeAfterDecreasingPartNumIndicatorSize + MaxMsgSizeAfterDecreasingPartNumIndicatorSize + MaxMsgSizeAfterDecreasingPartNumIndicatorSize)
                {
                    newTxtOfLimitOfMessageTxtBlock =
                        $"{MaxMsgSizeAfterDecreasingPartNumIndicatorSize - (lengthOfMessageInput - (3 * MaxMsgSizeAfterDecreasingPartNumIndicatorSize))}/4";
                }
                else if (lengthOfMessageInput > MaxMsgSizeAfterDecreasingPartNumIndicatorSize + MaxMsgSizeAfterDecreasingPartNumIndicatorSize + MaxMsgSizeAfterDecreasingPartNumIndicatorSize + MaxMsgSizeAfterDecreasingPartNumIndicatorSize)
                {
                    // Past 644 characters the fifth part is counted against 24 instead of 161.
                    // Example: 650 characters shows 24 - 6 = 18 as "18/5".
                    int maxMsgSizeAfterDecreasingPartNumIndicatorSize = PartNumIndicatorSize * 4;

                    newTxtOfLimitOfMessageTxtBlock =
                        $"{maxMsgSizeAfterDecreasingPartNumIndicatorSize - (lengthOfMessageInput - (4 * MaxMsgSizeAfterDecreasingPartNumIndicatorSize))}/5";
                }
            }

            TxtOfLimitOfMessageTxtBlock = newTxtOfLimitOfMessageTxtBlock;
            _numOfMsgsToSend = newNumOfMsgsToSend;
        }

        public void RefreshSendButton()
        {
            //we only activate on demand when to send a message
            SendButtonEnabled = Chat != null && CanSendMessage();
        }

        public bool SendButtonEnabled
        {
            get { return this._sendButtonEnabled; }
            set
            {
                if (this._sendButtonEnabled == value)
                {
                    return;
                }

                this._sendButtonEnabled = value;
                this.OnPropertyChanged(nameof(SendButtonEnabled));
            }
        }

        /// <summary>
        /// Group chats can always send. Contact chats can send unless the contact is Offline, and a
        /// null contact counts as not Offline.
        /// </summary>
        private bool CanSendMessage()
        {
            if (Chat.ChatId.Type == IprsHandler.TextDialogType.Group)
            {
                return true;
            }

            return Chat?.Contact?.State != IprsHandler.UserState.Offline;
        }

        /// <summary>
        /// Order matters here. The view is marked active first, so incoming Arrived messages are
        /// marked Read right away, and then unread messages already in the log are acknowledged.
        /// </summary>
        public void Open()
        {
            this.IsActive = true;
            this.HasIncomingUnreadMessage = false;
            this.RequestHistory();
            this.TryActivate();
            this.NotifyMessagesRead();
            RefreshSendButton();
        }

        /// <summary>
        /// History is requested only once for each view model. HistoryRequested is never reset
        /// here, not even by Clear.
        /// </summary>
        public void RequestHistory()
        {
            if (!HistoryRequested)
            {
                HistoryRequested = true;
                this._ptxService.GetChatConversationHistory(Chat.ChatId);
            }
        }

        /// <summary>
        /// Activation is attempted only once. TriedToActivate stays true afterwards, so a later
        /// failure does not retry.
        /// </summary>
        private void TryActivate()
        {
            if (Chat != null && Chat.State == PTXChatState.Failed && CanSendMessage() && !TriedToActivate)
            {
                TriedToActivate = true;
                if (Chat.ChatId.Type == IprsHandler.TextDialogType.Group)
                {
                    _ptxService.StartChat(Chat.GroupId);
                }
                else
                {
                    _ptxService.StartChat(Chat.ChatId);
                }
            }
        }

        public bool TriedToActivate
        {
            get { return this._triedToActivate; }
            set
            {
                if (_triedToActivate == value)
                {
                    return;
                }

                _triedToActivate = value;
                OnPropertyChanged(nameof(TriedToActivate));
            }
        }

        /// <summary>
        /// Read receipts are grouped by sender, with one notification per sender listing all of
        /// that sender's message ids.
        /// </summary>
        private void NotifyMessagesRead()
        {
            var unreadMessages = Log.Messages.Where(m => m.MessageState == PTXChatMessageState.Arrived).ToList();
            if (unreadMessages.Count == 0)
            {
                return;
            }

            foreach (var m in unreadMessages)
            {
                m.MessageState = PTXChatMessageState.Read;
            }

            foreach (var kvp in unreadMessages.GroupBy(m => m.SenderId).ToDictionary(x => x.Key, x => x.Select(m => m.Id).ToList()))
            {
                _ptxService.NotifyMessagesIncomingRead(kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// An entry equal to one already in the log replaces it in place, so the position is kept.
        /// When the message is not added to the log, MessageCount still goes up by one. Otherwise
        /// it only grows to match the log size.
        /// </summary>
        public void ProcessIncomingMessage(IPTXChatMessage message, bool addToLog)
        {
            if (addToLog)
            {
                int index = Log.Messages.IndexOf(message);
                if (index == -1)
                {
                    Log.Messages.Add(message);
                }
                else
                {
                    LoggerHelper.Info("message already exist, replace it.");
                    Log.Messages[index] = message;
                }
            }

            // LastUpdateTime only moves forward. Older history messages do not move it back.
            if (LastUpdateTime < message.DateTime)
            {
                LastUpdateTime = message.DateTime;
            }

            // update message count accordingly
            if (!addToLog)
            {
                MessageCount++;
            }
            else if (MessageCount < Log.Messages.Count)
            {
                MessageCount = Log.Messages.Count;
            }

            // When the chat is open, an arriving message is marked Read and acknowledged at once.
            // When it is not, it only sets the unread flag.
            if (IsActive && message.MessageState == PTXChatMessageState.Arrived)
            {
                SoundHelper.Play(SoundType.IncomingIm);
                message.MessageState = PTXChatMessageState.Read;
                this._ptxService.NotifyMessagesIncomingRead(message.SenderId, new List<uint> { message.Id });
            }
            else if (message.MessageState == PTXChatMessageState.Arrived)
            {
                SoundHelper.Play(SoundType.UnreadIm);
                HasIncomingUnreadMessage = true;
            }
        }

        /// <summary>
        /// Images start at LoadLowQuality and other files at LoadFileThumbnail. These statuses
        /// select the failure branch in LoadImageAsync.
        /// </summary>
        private void DownloadHighQualityImageCommandExe(IPTXChatMessage msg)
        {
            if (msg.MessageText.IsImageFile())
                msg.FileInfo.Status = ImFileStatus.LoadLowQuality;
            else
                msg.FileInfo.Status = ImFileStatus.LoadFileThumbnail;

            LoadImageAsync(msg);
        }

        public async void LoadImageAsync(IPTXChatMessage message)
        {
            var imageWasloadedSuccssfully = await _archiver.DownloadImImageFile(message.FileInfo);

            if (imageWasloadedSuccssfully)
            {
                // FileStatusMask selects the statuses that belong to plain files. Those become
                // FileReady for incoming messages and InitFileUpload for outgoing ones.
                if (((int)message.FileInfo.Status & FileStatusMask) != 0)
                {
                    // left for backward compatibility
                    message.FileInfo.Status = message.Incoming ? ImFileStatus.FileReady : ImFileStatus.InitFileUpload;
                }
                else
                {
                    message.FileInfo.Status = message.FileInfo.TakeHighQuality ? ImFileStatus.LowQualityReady : ImFileStatus.ThumbnailReady;
                }

                return;
            }

            switch (message.FileInfo.Status)
            {
                // A failed thumbnail load is retried once as a low-quality load, and the final
                // status records the result of that retry.
                case ImFileStatus.StartLoadingThumbnail:
                    // Retry once
                    message.FileInfo.Status = ImFileStatus.LoadLowQuality;
                    imageWasloadedSuccssfully = await _archiver.DownloadImImageFile(message.FileInfo);
                    message.FileInfo.Status = imageWasloadedSuccssfully ? ImFileStatus.LowQualityReady : ImFileStatus.ImageThumbnailError;
                    break;

                case ImFileStatus.ImageInitThumbnailUpload:
                    message.FileInfo.Status = ImFileStatus.StartLowQualityDownload;
                    break;

                case ImFileStatus.StartFileDownload:
                    message.FileInfo.Status = ImFileStatus.StopFileDownload;
                    break;

                case ImFileStatus.LoadFileThumbnail:
                    message.FileInfo.Status = ImFileStatus.FileDownloadError;
                    UserInteractionHelper.ShowInfoMessageAsync("ImgErr_Msg".Localize(), "ImgErr_Title".Localize());
                    break;

                case ImFileStatus.LoadLowQuality:
                    message.FileInfo.Status = ImFileStatus.ThumbnailReady;
                    UserInteractionHelper.ShowInfoMessageAsync("ImgErr_Msg".Localize(), "ImgErr_Title".Localize());
                    break;

                default:
                    LoggerHelper.Error($"fail to load IM image, unsupported case, imageStatus={message.FileInfo.Status}");
                    break;
            }
        }

        /// <summary>
        /// The local file opens with the shell's default handler. Any failure is logged and shown
        /// to the user, not thrown.
        /// </summary>
        private void EditImageExe(IPTXChatMessage message)
        {
            try
            {
                System.Diagnostics.Process.Start(message.FileInfo.LocalPath);
            }
            catch (Exception e)
            {
                LoggerHelper.Error("fail to open image editor, ", e);
                UserInteractionHelper.ShowInfoMessageAsync("ImgEditErr_Msg".Localize() + ", " + e.Message, "ImgErr_Title".Localize());
            }
        }

        public bool HasIncomingUnreadMessage
        {
            get { return _containNewMessages; }
            set
            {
                if (_containNewMessages == value)
                {
                    return;
                }

                _containNewMessages = value;
                this.OnPropertyChanged(nameof(HasIncomingUnreadMessage));
            }
        }

        public ICommand ResendMessageCommand { get; }

        public ICommand DownloadHighQualityImageCommand { get; }

        public ICommand EditImageCommand { get; }

        private bool _sendButtonEnabled;
        private int _messageCount;
        private string txtOfLimitOfMessageTxtBlock = string.Empty;
        private const int MsgPartLength = 167;

        private AudioRecorder _audioRecorder;
        private IPTXChat _chat;
        private IChatLog _chatLog;
        private ICommand _sendMessageCommand;
        private ICommand _addFileCommand;
        private ICommand _closeChatCommand;
        private ICommand _clearCommand;
        private bool _historyRequested;
        private bool _isActive;
        private DateTime _lastUpdateTime;
        private ICallable _contactOrGroup;
        private bool _triedToActivate;

        private bool _containNewMessages;
        private const int MaxMsgSize = 167;
        private const int PartNumIndicatorSize = 6;
        private const long MaxFileSize = 52428800;
        private const int MaxFileNameLength = 124;
        private const int MaxThumbnailByteSize = 153600;
        private const int FileStatusMask = (int)ImFileStatus.IsFile;
    }
}
