/*
 * Stores chat messages and dialogs in a per-account LiteDB file that is opened when the own user
 * ID arrives. Opening runs schema upgrades and then binds the typed dialog and message
 * collections. Each dialog holds references into the messages collection, and these are loaded on
 * read. A message is identified by the pair of sender ID and IndexFromSender, and the highest
 * index is kept so that new outgoing messages get the next number. Status callbacks find a message
 * by that pair and rewrite its status. Before the first sign-in the database is null, and the two
 * history methods return 0 or null.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.IO;
using System.Linq;
using System.Threading;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Chat;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Session;
using LiteDB;
using Prism.Events;
using Proxies.ProxyServices.PTX;

namespace Infrastructure.Persistence
{
    [Export(typeof(IImStorage))]
    [Shared]
    public class ImStorageService : IImStorage
    {
        private readonly IEventAggregator _eventAggregator;
        private LiteDatabase _db;
        private ILiteCollection<DbDialog> _dialogCollection;
        private ILiteCollection<DbMessage> _messageCollection;
        /// <summary>
        /// Highest IndexFromSender seen. It is seeded from own stored messages and raised by every
        /// added message, so GetNextMessageId continues above it.
        /// </summary>
        private long _maxIndexFromSender = 0;
        private ulong _ownId;

        [ImportingConstructor]
        public ImStorageService(IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;

            // Maps DbDialog.Messages as references into the messages collection rather than
            // embedded copies. This is set on the global mapper, so it applies to every database
            // the process opens.
            BsonMapper.Global.Entity<DbDialog>().DbRef(x => x.Messages, "messages");

            eventAggregator.GetEvent<PTXDispatcherOwnIDArrived>().Subscribe(OnOwnId);
        }

        private void OnOwnId(ulong ownId)
        {
            _ownId = ownId;
            // A second sign-in in the same run closes the database the first one opened.
            bool firstOpen = _db == null;
            _db?.Dispose();
            // Each account gets its own file named after its numeric ID, for example
            // 42-messages.db.
            string dbPath = Path.Combine(AccessControlHelper.GetProductAppDataFolder(), $"{ownId}-messages.db");
            _db = new LiteDatabase($"Filename={dbPath};Upgrade=true");

            // Upgrades work on raw documents before the typed collections are bound, so old shapes
            // are rewritten first.
            UpgradeDb();

            // Include loads the referenced messages whenever dialogs are read.
            _dialogCollection = _db.GetCollection<DbDialog>("dialogs")
                .Include(d => d.Messages);
            _messageCollection = _db.GetCollection<DbMessage>("messages");
            var ownMessages = _messageCollection.Find(m => m.SenderID == _ownId).ToList();
            // Only messages this account sent count here. With stored indexes 3 and 41, the next
            // GetNextMessageId returns 42; with none, it returns 1.
            _maxIndexFromSender = ownMessages.Any() ? ownMessages.Max(m => m.IndexFromSender) : 0;
            // Subscribed only on the first open, so a single shutdown handler disposes whichever
            // database is current at that time.
            if (firstOpen)
                _eventAggregator.GetEvent<Shutdown>().Subscribe(OnShutdown, ThreadOption.PublisherThread);
        }

        /// <summary>
        /// The messages database keeps its own schema version. The earlier program wrote no record: then a
        /// stored message with a numeric IndexFromSender shows the current shape (20), else it reads as version 1.
        /// </summary>
        private int ImVersion
        {
            get => _db.GetCollection<DbVersion>("Version").FindAll().SingleOrDefault()?.Version
                ?? (_db.GetCollection("messages").FindAll().Any(m => m["IndexFromSender"].IsNumber) ? 20 : 1);
            // Always writes the record with Id 1, so repeated saves replace one record and the
            // getter's SingleOrDefault sees a single version.
            set => _db.GetCollection<DbVersion>("Version").Upsert(new DbVersion { Id = 1, Version = value });
        }

        private void UpgradeDb()
        {
            try
            {
                // Upgrade to version 18
                // Update old Radio / Conference channels, because conferences aren't supported
                // anymore
                if (ImVersion < 18)
                {
                    var oldDialogCollection = _db.GetCollection("dialogs");
                    // ToList takes a snapshot, so the collection is not being enumerated while it
                    // is updated.
                    foreach (var dialog in oldDialogCollection.FindAll().ToList())
                    {
                        BsonValue dialogType = dialog.AsDocument["DialogType"];
                        // Other dialog types are left unchanged. The check compares the stored
                        // string value.
                        if (dialogType == "Radio" || dialogType == "Conference")
                        {
                            dialog.AsDocument["DialogType"] = "Group";
                            oldDialogCollection.Update(dialog);
                        }
                    }

                    ImVersion = 18;
                }

                // Upgrade to version 20
                // Old messages used old database ID (that was not guaranteed to be unique)
                // To migrate, recreate each message with IndexFromSender = old Id
                // Update relations accordingly
                if (ImVersion < 20)
                {
                    var oldDialogCollection = _db.GetCollection("dialogs");
                    var oldMessageCollection = _db.GetCollection("messages");
                    var oldMessages = oldMessageCollection.FindAll();
                    // Each old message becomes a new document with no _id: its old _id moves into
                    // IndexFromSender, and the NumDelieveredAcks field is read into
                    // NumDeliveredAcks. ToList is required because FindAll is lazy and the
                    // collection is dropped next.
                    var newMessages = oldMessages.Select(oldMessage =>
                        new BsonDocument
                        {
                            ["IndexFromSender"] = oldMessage["_id"],
                            ["DialogID"] = oldMessage["DialogID"],
                            ["SenderID"] = oldMessage["SenderID"],
                            ["SenderName"] = oldMessage["SenderName"],
                            ["Message"] = oldMessage["Message"],
                            ["MessageTimeStamp"] = oldMessage["MessageTimeStamp"],
                            ["IsIncoming"] = oldMessage["IsIncoming"],
                            ["NumDeliveredAcks"] = oldMessage["NumDelieveredAcks"],
                            ["NumReadAcks"] = oldMessage["NumReadAcks"],
                            ["NumReceivers"] = oldMessage["NumReceivers"],
                            ["Status"] = oldMessage["Status"],
                            ["HasImage"] = oldMessage["HasImage"],
                        }).ToList();
                    _db.DropCollection("messages");

                    var refMap = new Dictionary<BsonValue, BsonValue>();
                    foreach (var newMessage in newMessages)
                    {
                        // Insert recreates the dropped collection and gives each document a new
                        // _id. refMap records old _id to new _id, for example old 7 to the id
                        // returned here.
                        var insertedId = oldMessageCollection.Insert(newMessage);
                        refMap[newMessage["IndexFromSender"]] = insertedId;
                    }
                    // The messages are now in the new shape, so this step must not run again.
                    ImVersion = 20;

                    foreach (var dialog in oldDialogCollection.FindAll().ToList())
                    {
                        // Each stored reference is a document with a $id key. Its dictionary is
                        // edited in place, so updating the dialog writes the new id.
                        foreach (var message in dialog["Messages"].AsArray)
                        {
                            var reference = message.RawValue as Dictionary<string, BsonValue>;
                            if (reference != null)
                            {
                                var id = reference["$id"];
                                // A dialog that points to a message that no longer exists keeps
                                // its old reference.
                                if (refMap.TryGetValue(id, out BsonValue newId))
                                    reference["$id"] = newId;
                            }
                        }
                        oldDialogCollection.Update(dialog);
                    }
                    ImVersion = 20;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and not rethrown, so opening goes on with whatever version
                // was reached.
                LoggerHelper.Error("failed to upgrade the IM database,", ex);
            }
        }

        public int GetConversationHistoryCount()
        {
            if (_db == null)
            {
                return 0;
            }

            // Counts every dialog, including those with no messages, which GetConversationHistory
            // leaves out.
            return _dialogCollection.Count();
        }

        /// <summary>
        /// Get old conversations
        /// </summary>
        public List<ImDialog> GetConversationHistory()
        {
            if (_db == null)
            {
                return null;
            }

            // Lists only dialogs with at least one message, each with its newest timestamp and its
            // message count.
            return _dialogCollection.FindAll().Where(d => d.Messages.Count > 0).Select(d => new ImDialog
            {
                DialogId = (ulong)d.Id,
                LastMessage = d.Messages.Max(m => m.MessageTimeStamp),
                MessageCount = d.Messages.Count,
                DialogType = d.DialogType,
                DialogName = d.DialogName
            }).ToList();
        }

        private void UpdateStatus(long id, PTXChatMessageState state, ulong senderId = 0)
        {
            // A sender ID of 0 means the own account, which is what the outgoing-status callbacks
            // pass.
            if (senderId == 0)
            {
                senderId = _ownId;
            }

            DbMessage message;
            try
            {
                // IndexFromSender is unique only per sender, so both fields are needed to select
                // the message. More than one match makes SingleOrDefault throw; that is logged and
                // the update is skipped.
                message = _messageCollection.Find(x => x.SenderID == senderId && x.IndexFromSender == id).SingleOrDefault();
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(UpdateStatus));
                return;
            }

            // An unknown id changes nothing.
            if (message == null)
                return;
            
            message.Status = state;
            _messageCollection.Update(message);
        }

        public void MessageSent(uint messageId)
        {
            UpdateStatus(messageId, PTXChatMessageState.Sent);
        }

        public void MessageFailed(uint messageId)
        {
            UpdateStatus(messageId, PTXChatMessageState.Failed);
        }

        public void MessageDelivered(uint messageId)
        {
            UpdateStatus(messageId, PTXChatMessageState.Delivered);
        }

        public void MessageRead(uint messageId)
        {
            UpdateStatus(messageId, PTXChatMessageState.Read);
        }

        public void MessageBulkRead(uint[] messageIds)
        {
            // Each id is updated on its own; an empty array does nothing.
            foreach (var messageId in messageIds)
                MessageRead(messageId);
        }

        /// <summary>
        /// Write new message to database
        /// Update dialog based on that.
        /// </summary>
        public void MessageAdded(IPTXChatMessage ptxMessage, bool hasImage)
        {
            var dbMessage = new DbMessage
            {
                IndexFromSender = (long)ptxMessage.Id,
                IsIncoming = ptxMessage.Incoming,
                Message = ptxMessage.MessageText,
                Status = ptxMessage.MessageState,
                MessageTimeStamp = ptxMessage.DateTime,
                DialogID = ptxMessage.Chat.ChatId.Id,
                SenderID = ptxMessage.SenderId,
                HasImage = hasImage
            };
            // Raised for any sender, so an incoming message with a higher index also moves the
            // next own number.
            if (dbMessage.IndexFromSender > _maxIndexFromSender)
                _maxIndexFromSender = dbMessage.IndexFromSender;

            long dialogId = (long)ptxMessage.Chat.ChatId.Id;
            // The group's type decides when a group ID is present; otherwise the contact's call
            // type is used.
            var callType = ptxMessage.Chat.GroupId?.Type ??
                           ((ICallable)ptxMessage.Chat.Contact)?.CallType();
            var storedDialogType = StoredDialogTypeExtension.FromCallType(callType);
            //last chat message contact/group
            string dialogName =  string.Empty;
            if(storedDialogType == StoredDialogType.Contact)
                dialogName = ((ICallable)ptxMessage.Chat.Contact)?.Name ?? string.Empty;
            else if(storedDialogType == StoredDialogType.Group)
                dialogName = PTXContactGroup.Get(ptxMessage.Chat.GroupId)?.Name ?? string.Empty;

            // An existing dialog keeps its stored type and name; only a new dialog takes the
            // values worked out above.
            var dbDialog = _dialogCollection.FindById(new BsonValue(dialogId)) ?? new DbDialog
            {
                Id = dialogId,
                Messages = new List<DbMessage>(),
                DialogType = storedDialogType,
                DialogName = dialogName
            };

            // Insert new message to messages collection
            _messageCollection.Upsert(dbMessage);

            // Update the message list in dialog object
            dbDialog.Messages.Add(dbMessage);
            // Saved after the message upsert, so the new reference points at a message that is
            // already stored.
            _dialogCollection.Upsert(dbDialog);
        }

        public DbDialog GetConversation(PTXChatId id)
        {
            return _dialogCollection.FindById(new BsonValue((long)id.Id));
        }

        public void RemoveConversation(PTXChatId id)
        {
            // Deletes only the dialog document; the messages it referenced are not removed by this
            // call.
            _dialogCollection.Delete(new BsonValue((long) id.Id));
        }

        /// <summary>
        /// Synchronously return the next message number
        /// </summary>
        public long GetNextMessageId()
        {
            // The increment is atomic, so concurrent callers get distinct numbers: 41 becomes 42,
            // and 42 is returned.
            return Interlocked.Increment(ref _maxIndexFromSender);
        }

        // Close database
        private void OnShutdown(DeferralSource obj)
        {
            _db.Dispose();
        }

        public void MessageIncomingRead(uint messageId, ulong senderId)
        {
            // Uses the given sender, because an incoming message is identified by the other
            // party's ID together with its index.
            UpdateStatus(messageId, PTXChatMessageState.IncomingMessageRead, senderId);
        }
    }
}
