/*
 * Turns push-to-talk presses into press-down and release calls on one session's current call, with
 * releases debounced and presses optionally latched ("sticky"). DownCommand and UpCommand post
 * into two dataflow buffers. Downs reach DoPttDown at once. Each up waits 500 ms and is dropped if
 * a down arrives first, so DoPttUp runs only for releases that survive. _isDown, _upPostedCount
 * and _cts are shared by these paths and by the talker-name handler, which ends a sticky burst
 * when another talker appears. Separate commands handle presses on the disabled button during SOS
 * calls, and bad-PTT events briefly flag a group with too few members.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using System.Windows.Input;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Session;
using Prism.Commands;

namespace BusinessModules.SessionModule.ViewModels
{
    public class SessionPTTViewModel : BaseViewModel
    {
        /// <summary>
        /// Down presses flow through this buffer; SetupDebounce turns it into an observable that
        /// runs DoPttDown for each posted value and also cuts off pending debounced releases.
        /// </summary>
        private readonly BufferBlock<bool> _downBlock = new BufferBlock<bool>();
        /// <summary>
        /// ExecuteUp posts release requests here, and they reach DoPttUp only after the debounce
        /// delay passes with no down in between.
        /// </summary>
        private readonly BufferBlock<bool> _upBlock = new BufferBlock<bool>();
        /// <summary>
        /// Number of releases posted but not yet handled by DoPttUp. ExecuteUp posts only while it
        /// is 0 and ExecuteDown resets it to 0, so at most one release is queued per press.
        /// </summary>
        private int _upPostedCount = 0;
        /// <summary>
        /// Debounce delay in milliseconds between a posted release and DoPttUp.
        /// </summary>
        private const int DebounceInterval = 500;
        /// <summary>
        /// True between a handled down and its handled up; DoPttDown and DoPttUp use it to ignore
        /// repeats, and the talker handler clears it when another talker takes over.
        /// </summary>
        private bool _isDown = false;
        private bool _waitingForPTTEnabledToTalkDuringSOSSession;
        private bool _waitingForPTTEnabledToStartRecordSOSSession;
        private DelegateCommand _downDuringPTTDisabledCommand;
        private DelegateCommand _upDuringPTTDisabledCommand;
        private DelegateCommand _upDuringPTTDisabledByLeaveCommand;
        private DelegateCommand _downCommand;
        private DelegateCommand _upCommand;
        /// <summary>
        /// Token for the talker-name subscription, disposed in Dispose.
        /// </summary>
        private readonly Prism.Events.SubscriptionToken _subscription;
        /// <summary>
        /// Cancels the max-duration release timer of the current sticky burst; replaced on each
        /// sticky down and cancelled by ExecuteUp or by another talker.
        /// </summary>
        private CancellationTokenSource _cts;
        private bool _pttNoMembers;
        private bool _isStickyPttOngoing;
        private bool _pttFromExternal;

        public bool WaitingForPTTEnabledToTalkDuringSOSSession
        {
            get
            {
                return _waitingForPTTEnabledToTalkDuringSOSSession;
            }
            set
            {
                if (_waitingForPTTEnabledToTalkDuringSOSSession == value)
                {
                    return;
                }
                _waitingForPTTEnabledToTalkDuringSOSSession = value;
                OnPropertyChanged(() => WaitingForPTTEnabledToTalkDuringSOSSession);
            }
        }

        public bool WaitingForPTTEnabledToStartRecordSOSSession
        {
            get
            {
                return _waitingForPTTEnabledToStartRecordSOSSession;
            }
            set
            {
                if (_waitingForPTTEnabledToStartRecordSOSSession == value)
                {
                    return;
                }
                _waitingForPTTEnabledToStartRecordSOSSession = value;
                OnPropertyChanged(() => WaitingForPTTEnabledToStartRecordSOSSession);
            }
        }

        public ISessionContainerVM ContainerVM { get; }

        public DelegateCommand DownDuringPTTDisabledCommand
        {
            get
            {
                return _downDuringPTTDisabledCommand;
            }
            set
            {
                if (Equals(_downDuringPTTDisabledCommand, value))
                {
                    return;
                }
                _downDuringPTTDisabledCommand = value;
                OnPropertyChanged(() => DownDuringPTTDisabledCommand);
            }
        }

        public DelegateCommand UpDuringPTTDisabledCommand
        {
            get
            {
                return _upDuringPTTDisabledCommand;
            }
            set
            {
                if (Equals(_upDuringPTTDisabledCommand, value))
                {
                    return;
                }
                _upDuringPTTDisabledCommand = value;
                OnPropertyChanged(() => UpDuringPTTDisabledCommand);
            }
        }

        public DelegateCommand UpDuringPTTDisabledByLeaveCommand
        {
            get
            {
                return _upDuringPTTDisabledByLeaveCommand;
            }
            set
            {
                if (Equals(_upDuringPTTDisabledByLeaveCommand, value))
                {
                    return;
                }
                _upDuringPTTDisabledByLeaveCommand = value;
                OnPropertyChanged(() => UpDuringPTTDisabledByLeaveCommand);
            }
        }

        public DelegateCommand DownCommand
        {
            get
            {
                return _downCommand;
            }
            set
            {
                if (Equals(_downCommand, value))
                {
                    return;
                }
                _downCommand = value;
                OnPropertyChanged(() => DownCommand);
            }
        }

        public DelegateCommand UpCommand
        {
            get
            {
                return _upCommand;
            }
            set
            {
                if (Equals(_upCommand, value))
                {
                    return;
                }
                _upCommand = value;
                OnPropertyChanged(() => UpCommand);
            }
        }

        public bool PttNoMembers
        {
            get
            {
                return _pttNoMembers;
            }
            set
            {
                if (_pttNoMembers == value)
                {
                    return;
                }
                _pttNoMembers = value;
                OnPropertyChanged(() => PttNoMembers);
            }
        }

        /// <summary>
        /// True while a press is latched: the talk burst stays open after the button is released
        /// until a second press, the max-duration timer or another talker ends it.
        /// </summary>
        public bool IsStickyPttOngoing
        {
            get
            {
                return _isStickyPttOngoing;
            }
            private set
            {
                if (_isStickyPttOngoing == value)
                {
                    return;
                }
                _isStickyPttOngoing = value;
                OnPropertyChanged(() => IsStickyPttOngoing);
            }
        }

        /// <summary>
        /// Set before a down that comes from an external device rather than the mouse; DoPttDown
        /// and DoPttUp reset it to false, so it applies to one press only.
        /// </summary>
        public bool PttFromExternal
        {
            get
            {
                return _pttFromExternal;
            }
            set
            {
                if (_pttFromExternal == value)
                {
                    return;
                }
                _pttFromExternal = value;
                OnPropertyChanged(() => PttFromExternal);
            }
        }

        /// <summary>
        /// Creates the commands, subscribes to bad-PTT and talker events and wires the debounce
        /// pipeline; the handlers match events against ContainerVM.SessionID.
        /// </summary>
        public SessionPTTViewModel(ISessionContainerVM containerVM) : base()
        {
            ContainerVM = containerVM;

            DownCommand = new DelegateCommand(ExecuteDown);
            UpCommand = new DelegateCommand(ExecuteUp);
            DownDuringPTTDisabledCommand = new DelegateCommand(ExecuteDownDuringPTTDisabled);
            UpDuringPTTDisabledCommand = new DelegateCommand(ExecuteUpDuringPTTDisabled);
            UpDuringPTTDisabledByLeaveCommand = new DelegateCommand(ExecuteUpDuringPTTDisabledByLeave);

            EventService.GetEvent<PTXBadPTTArrived>().Subscribe(OnBadPtt);
            SetupDebounce();

            // Talker updates for this session whose status is not Recording end a sticky burst:
            // the timer is cancelled and local state cleared, without posting an up or calling
            // PTTLeaveUp.
            _subscription = EventService.GetEvent<PTXTalkerNameArrived>().Subscribe(obj =>
            {
                if (obj.Item3.Equals(ContainerVM.SessionID) && IsStickyPttOngoing && !obj.Item1.Equals(PTXTalkerStatus.Recording))
                {
                    _cts?.Cancel();
                    IsStickyPttOngoing = false;
                    _isDown = false;
                    LoggerHelper.Trace("Stickiness stopped due to other Talker", ".ctor");
                }
            }, Prism.Events.ThreadOption.UIThread);
        }


        /// <summary>
        /// Reacts to a rejected press on this session with the bad sound. When the call's group has
        /// fewer than two available members, it shows PttNoMembers for 4.5 seconds; with
        /// AvailableCount 1 the flag turns true, then false 4.5 s later.
        /// </summary>
        private async void OnBadPtt(ulong callId)
        {
            if (!ContainerVM.SessionID.Equals(callId))
            {
                return;
            }

            SoundHelper.Play(SoundType.BadSound);

            var group = ContainerVM.ContactsManager.GetGroup(ContainerVM.CurrentCall.Identifier.PhonNumber);
            if (group != null)
            {
                if (group.AvailableCount < 2)
                {
                    PttNoMembers = true;

                    await Task.Delay(TimeSpan.FromSeconds(4.5));

                    PttNoMembers = false;
                }
            }
        }

        /// <summary>
        /// Connects the two buffers. Downs run DoPttDown immediately, while each up starts a 500 ms
        /// timer, observed on the dispatcher, that is dropped if any down arrives first. A release
        /// followed by a press within 500 ms therefore keeps the talk burst open, and a release
        /// with no press for 500 ms calls DoPttUp.
        /// </summary>
        private void SetupDebounce()
        {
            LoggerHelper.Debug("Debounce interval is: " + DebounceInterval, nameof(SetupDebounce));
            var downObs = DataflowBlock.AsObservable(_downBlock);
            var upObs = DataflowBlock.AsObservable(_upBlock);

            // Run Down behavior immediately
            downObs.Subscribe(_ =>
            {
                DoPttDown();
            });

            // Debounce up for DebounceInterval ms
            upObs.SelectMany(_ => Observable.Timer(TimeSpan.FromMilliseconds(DebounceInterval))
                                            .ObserveOnDispatcher()
                                            .TakeUntil(downObs))
                 .Subscribe(_ =>
                 {
                     // Runs once per release that outlived the debounce window.
                     DoPttUp();
                 });
        }

        private void ExecuteDown()
        {
            // While sticky is active, a mouse press is how the user releases, so it becomes an up.
            // An external press in that state still posts a down, which DoPttDown returns from
            // early because _isDown is true.
            if (IsStickyPttOngoing && !PttFromExternal)
            {
                LoggerHelper.Debug("sticky PTT is ongoing, treat Mouse Down like it is UP event", nameof(ExecuteDown));
                LoggerHelper.Debug("_upPostedCount: " + _upPostedCount, nameof(ExecuteDown));
                ExecuteUp();
                return;
            }

            LoggerHelper.Debug("UI PTT Pressed", nameof(ExecuteDown));
            _downBlock.Post(true);
            // Resetting the count lets the next release post even when this down cancelled an
            // earlier release before DoPttUp could decrement it.
            _upPostedCount = 0;
        }

        /// <summary>
        /// Handles releases from the view, the sticky path, the SOS disabled path and the
        /// max-duration timer.
        /// </summary>
        private void ExecuteUp()
        {
            // A second release before DoPttUp has consumed the first is only logged.
            if (_upPostedCount == 0)
            {
                LoggerHelper.Debug("UI PTT Release", nameof(ExecuteUp));
                // Stops the max-duration timer so it cannot issue another release after this one.
                _cts?.Cancel(); // Stop timer if active
                _upBlock.Post(true);
                _upPostedCount++;
            }
            else
            {
                LoggerHelper.Error("Up already posted", nameof(ExecuteUp));
            }
        }

        /// <summary>
        /// On an SOS call, a press on the disabled button marks the session as waiting to talk and
        /// calls RemoteRecord(false) on the current call; for other call types it only logs.
        /// </summary>
        private void ExecuteDownDuringPTTDisabled()
        {
            LoggerHelper.Debug("Down during PTT button disabled", nameof(ExecuteDownDuringPTTDisabled));
            if (ContainerVM.CurrentCall.Identifier.Type.Equals(PTXCallType.Sos))
            {
                // EMERGENCY CALL
                WaitingForPTTEnabledToTalkDuringSOSSession = true;
                ContainerVM.CurrentCall.RemoteRecord(false);
            }
        }

        /// <summary>
        /// A release on the disabled button during an SOS call moves a pending talk wait to the
        /// start-record wait; with no talk wait it is treated as a normal release through
        /// UpCommand.
        /// </summary>
        private void ExecuteUpDuringPTTDisabled()
        {
            LoggerHelper.Debug("UP during PTT button disabled", nameof(ExecuteUpDuringPTTDisabled));
            if (ContainerVM.CurrentCall.Identifier.Type.Equals(PTXCallType.Sos))
            {
                if (WaitingForPTTEnabledToTalkDuringSOSSession)
                {
                    WaitingForPTTEnabledToStartRecordSOSSession = true;
                    WaitingForPTTEnabledToTalkDuringSOSSession = false;
                }
                else
                {
                    UpCommand.Execute();
                }
            }
        }

        /// <summary>
        /// Leaving the disabled button counts as a release only while the left mouse button is
        /// still held, so a hover without a press does nothing.
        /// </summary>
        private void ExecuteUpDuringPTTDisabledByLeave()
        {
            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                LoggerHelper.Debug("Mouse leave during pressed", nameof(ExecuteUpDuringPTTDisabledByLeave));
                ExecuteUpDuringPTTDisabled();
            }
        }

        /// <summary>
        /// Performs the actual press once per down. It returns early while already down or while
        /// the call is remote recording, and in that case PttFromExternal also stays set.
        /// </summary>
        private void DoPttDown()
        {
            LoggerHelper.Debug($"is remote recording={ContainerVM.CurrentCall.IsRemoteRecording}", nameof(DoPttDown));
            LoggerHelper.Debug($"is PTT already down={_isDown}", nameof(DoPttDown));
            if (_isDown || ContainerVM.CurrentCall.IsRemoteRecording)
            {
                return;
            }

            _isDown = true;

            WaitingForPTTEnabledToTalkDuringSOSSession = false;
            ContainerVM.CurrentCall?.PTTPressDown();

            // Stickiness depends on where the press came from: external presses use
            // IsStickyPttExternal and mouse presses use IsStickyPttMouse, both from stored
            // dispatcher details.
            if (PttFromExternal)
            {
                if (ContainerVM.DispatcherInfo.StoredDetails.IsStickyPttExternal)
                {
                    IsStickyPttOngoing = true;
                }
            }
            else
            if (ContainerVM.DispatcherInfo.StoredDetails.IsStickyPttMouse)
            {
                IsStickyPttOngoing = true;
            }

            // A positive MaxStickyPTTDuration limits a sticky burst: with 30, UpCommand runs 30 s
            // later unless the token is cancelled first; 0 or less sets no limit.
            if (IsStickyPttOngoing && ContainerVM.DispatcherInfo.MaxStickyPTTDuration > 0)
            {
                _cts = new CancellationTokenSource();
                Task.Delay(TimeSpan.FromSeconds(ContainerVM.DispatcherInfo.MaxStickyPTTDuration), _cts.Token)
                    .ContinueWith(_ =>
                    {
                        LoggerHelper.Trace($"Release PTT due to Max Sticky duration exceeded:{ContainerVM.DispatcherInfo.MaxStickyPTTDuration}", nameof(DoPttDown));
                        UpCommand.Execute();
                    }, _cts.Token);
            }

            PttFromExternal = false;
        }

        /// <summary>
        /// Performs the actual release after the debounce window; it decrements _upPostedCount
        /// first so a new release can be posted even when PTT was already up.
        /// </summary>
        private void DoPttUp()
        {
            _upPostedCount--;

            LoggerHelper.Debug($"Debounce interval finished", nameof(DoPttUp));
            LoggerHelper.Debug($"is PTT already up={!_isDown}", nameof(DoPttUp));
            if (!_isDown)
            {
                return;
            }

            _isDown = false;

            // On SOS calls, ending a burst flags that recording should start once PTT is enabled
            // again.
            if (ContainerVM.CurrentCall.Identifier.Type.Equals(PTXCallType.Sos))
            {
                WaitingForPTTEnabledToStartRecordSOSSession = true;
            }

            ContainerVM.CurrentCall?.PTTLeaveUp();
            // Clears stickiness and the external flag so the next press is judged afresh.
            IsStickyPttOngoing = false;
            PttFromExternal = false;
        }

        /// <summary>
        /// Releases the talker subscription and the current timer source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _subscription?.Dispose();
            _cts?.Dispose();
        }
    }
}
