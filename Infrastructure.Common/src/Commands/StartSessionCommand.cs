/*
 * Starts a call session for the object the bound control passes as the command parameter, routing
 * it by type to one of three events. A group publishes StartGroupSessionRequested. A contact
 * publishes StartPrivateSessionRequested paired with the current CallFlags. The ad-hoc call type
 * publishes StartAdHocSessionRequested with no payload.
 */
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Session;
using Prism.Commands;
using System;
using Prism.Events;
using Infrastructure.Common.Interfaces.Contacts;

namespace Infrastructure.Common.Commands
{
    public class StartSessionCommand : BaseViewModel
    {
        private readonly IEventAggregator _eventService;

        public StartSessionCommand(IEventAggregator eventService, Func<object, bool> canExe = null)
        {
            _eventService = eventService;
            // A missing canExe means every parameter, including null, is accepted.
            Command = new DelegateCommand<object>(ExecuteStartSession, canExe ?? (o => true));
        }

        private DelegateCommand<object> command;
        public DelegateCommand<object> Command
        {
            get { return command; }
            set
            {
                if (Equals(command, value)) return;
                command = value;
                OnPropertyChanged(() => Command);
            }
        }

        private ICallFlags callFlags;
        /// <summary>
        /// This value is read at execution time, so it must be set before the command runs to
        /// travel with a private session request. It may be null.
        /// </summary>
        public ICallFlags CallFlags
        {
            get { return callFlags; }
            set
            {
                if (Equals(callFlags, value)) return;
                callFlags = value;
                OnPropertyChanged(() => CallFlags);
            }
        }

        private void ExecuteStartSession(object obj)
        {
            LoggerHelper.Info("Start session requested for object");
            // The group check comes first, so an object that is both a group and a contact is sent
            // as a group. Any other parameter, including null or another call type, publishes
            // nothing.
            if (obj is IContactGroup)
            {
                LoggerHelper.Info("Start session requested for group");
                _eventService.GetEvent<StartGroupSessionRequested>().Publish(obj as IContactGroup);
            }
            else if (obj is IContact)
            {
                LoggerHelper.Info("Start session requested for contact");
                _eventService.GetEvent<StartPrivateSessionRequested>().Publish((obj as IContact, CallFlags));
            }
            else
            {
                if (obj is PTXCallType t && obj.Equals(PTXCallType.AdHoc))
                {
                    LoggerHelper.Info("Start session requested for ad-hoc group");
                    _eventService.GetEvent<StartAdHocSessionRequested>().Publish(null);
                }
            }
        }
    }
}
