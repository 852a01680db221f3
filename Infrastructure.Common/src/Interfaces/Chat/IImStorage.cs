/*
 * Chat storage: message state updates keyed by uint message id, conversation lookup and removal by
 * PTXChatId, history reads, and a source for the next message id.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Infrastructure.Common.Interfaces.Chat
{
    public interface IImStorage
    {
        int GetConversationHistoryCount();
        List<ImDialog> GetConversationHistory();
        void MessageSent(uint messageId);
        void MessageFailed(uint messageId);
        void MessageDelivered(uint messageId);
        void MessageRead(uint messageId);
        /// <summary>
        /// Marks many messages read in one call, taking an array of the same uint ids.
        /// </summary>
        void MessageBulkRead(uint[] messageIds);
        void MessageAdded(IPTXChatMessage ptxMessage, bool hasImage);
        void MessageIncomingRead(uint messageId, ulong senderId);
        DbDialog GetConversation(PTXChatId id);
        void RemoveConversation(PTXChatId id);
        long GetNextMessageId();
    }
}
