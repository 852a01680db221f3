using System;
using System.Collections.ObjectModel;
using System.Linq;
using Infrastructure.Common.Interfaces.Contacts;
using IprsHandler;

namespace Infrastructure.Common.Interfaces.SOS
{
    /// <summary>
    /// An SOS case: its initiator and the actions taken on it, oldest first. The state (new, open,
    /// approved by the dispatcher) follows from the last action.
    /// </summary>
    public abstract class SosRecordAbstract : ThreadAwareBindableBase, ISosRecord
    {
        private readonly ObservableCollection<ISosAction> _actions = new ObservableCollection<ISosAction>();

        protected SosRecordAbstract(ulong id, IContact contact)
        {
            Id = id;
            Contact = contact;
            Actions = new ReadOnlyObservableCollection<ISosAction>(_actions);
        }

        public IContact Contact { get; }

        public ulong Id { get; }

        public ReadOnlyObservableCollection<ISosAction> Actions { get; }

        public DateTime CreationTime => _actions.FirstOrDefault()?.Timestamp ?? default(DateTime);

        public ISosAction LastAction => _actions.LastOrDefault();

        /// <summary>
        /// The id of the signed-in dispatcher, to tell its own approvals.
        /// </summary>
        public static ulong OwnDispatcherId { get; set; }

        public bool IsNew => LastAction != null && IsOneOf(LastAction.Type, SosActionType.New, SosActionType.Renew,
            SosActionType.ManDownNew, SosActionType.ManDownRenew, SosActionType.LoneWorkerNew, SosActionType.LoneWorkerRenew);

        public bool IsOpen => LastAction != null && !IsOneOf(LastAction.Type, SosActionType.Clean, SosActionType.Cancel,
            SosActionType.ManDownClean, SosActionType.ManDownCancel, SosActionType.LoneWorkerClean, SosActionType.LoneWorkerCancel,
            SosActionType.Emergency_End, SosActionType.Man_Down_End);

        public bool IsApprovedByMe => LastAction != null && LastAction.By?.ID == OwnDispatcherId &&
            IsOneOf(LastAction.Type, SosActionType.Approve, SosActionType.ManDownApprove, SosActionType.LoneWorkerApprove);

        /// <summary>
        /// Adds an action and reports the changed state.
        /// </summary>
        public void AddAction(ISosAction action)
        {
            ThreadAwareBindableBase.OnUiThread(() => AddActionData(action));
            OnPropertyChanged(nameof(LastAction));
            OnPropertyChanged(nameof(IsNew));
            OnPropertyChanged(nameof(IsOpen));
            OnPropertyChanged(nameof(IsApprovedByMe));
        }

        /// <summary>
        /// Adds an action in time order, without notification (used while the record is built).
        /// </summary>
        protected void AddActionData(ISosAction action)
        {
            var index = _actions.Count;
            while (index > 0 && _actions[index - 1].Timestamp > action.Timestamp)
                index--;
            _actions.Insert(index, action);
        }

        private static bool IsOneOf(SosActionType type, params SosActionType[] types) => types.Contains(type);
    }
}
