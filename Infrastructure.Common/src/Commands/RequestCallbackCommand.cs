/*
 * Turns a request-to-talk action into a bindable command that publishes RequestToTalkRequested
 * with no payload through the injected event aggregator.
 */
using Infrastructure.Common.Events;
using Prism.Commands;
using Prism.Events;

namespace Infrastructure.Common.Commands
{
    public class RequestCallbackCommand : BaseViewModel
    {
        private readonly IEventAggregator eventService;

        public RequestCallbackCommand(IEventAggregator eventService, System.Func<bool> canExe = null)
        {
            this.eventService = eventService;
            // With no canExe given, the command is always enabled. A supplied predicate is not
            // re-queried here, so its owner must call RaiseCanExecuteChanged when its answer
            // changes.
            Command = new DelegateCommand(ExecuteRequestToTalk, canExe ?? (() => true));
        }

        private DelegateCommand command;
        public DelegateCommand Command
        {
            get { return command; }
            set
            {
                if (Equals(command, value)) return;
                command = value;
                OnPropertyChanged(() => Command);
            }
        }

        private void ExecuteRequestToTalk()
        {
            eventService.GetEvent<RequestToTalkRequested>().Publish(null);
        }

    }
}
