/*
 * Keeps the list of request-to-talk, alert, SOS and installation rows shown to the dispatcher, and
 * reacts to events on the shared event service. An arriving item replaces an existing row with the
 * same target, type family and extra-data suffix, and the new row goes to the top. A cancel turns
 * a live call row into a missed call, and a SessionArrived event removes that call's row. The
 * Accept and Delete commands, and the public HasRtt and AcceptRtt, find rows by target and publish
 * accept, reject or session-start events. They clear IsCallAlive so that a repeated action on the
 * same row does not publish again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.Session;
using Infrastructure.Localization;
using IprsHandler;
using Prism.Commands;
using Prism.Events;

namespace BusinessModules.SessionModule.ViewModels;

public class RequestToTalkViewModel : BaseViewModel
{
    /// <summary>
    /// Read on each arrival for its AutoAcceptCalls setting.
    /// </summary>
    private readonly IDispatcherInformationService _dispatcherInfo;
    private ICommand _acceptCommand;
    private ICommand _deleteRowCommand;
    private ObservableCollection<RTTRow> _requests;

    public RequestToTalkViewModel(IDispatcherInformationService dispatcherInfo)
    {
        _dispatcherInfo = dispatcherInfo;
        Requests = new ObservableCollection<RTTRow>();
        // DelegateCommand<RTTRow> hands the bound command parameter to the handler as the row.
        AcceptCommand = new DelegateCommand<RTTRow>(ExecuteAcceptRtt);
        DeleteRowCommand = new DelegateCommand<RTTRow>(DeleteRowExecute);
        RegisterToEvents();
    }

    public ICommand AcceptCommand
    {
        get => _acceptCommand;

        set
        {
            if (Equals(_acceptCommand, value))
            {
                return;
            }

            _acceptCommand = value;
            OnPropertyChanged(nameof(AcceptCommand));
        }
    }

    public ICommand DeleteRowCommand
    {
        get => _deleteRowCommand;

        set
        {
            if (Equals(_deleteRowCommand, value))
            {
                return;
            }

            _deleteRowCommand = value;
            OnPropertyChanged(nameof(DeleteRowCommand));
        }
    }

    public ObservableCollection<RTTRow> Requests
    {
        get => _requests;

        set
        {
            if (Equals(_requests, value))
            {
                return;
            }

            _requests = value;
            OnPropertyChanged(nameof(Requests));
        }
    }

    /// <summary>
    ///     execution flow when DELETE command is invoked ,
    ///     need to publish reject event and call RemoveRequestFromUI method
    /// </summary>
    private void DeleteRowExecute(RTTRow row)
    {
        // A live call gets its reject published first. Clearing IsCallAlive then keeps
        // RemoveRequestFromUI from publishing a second reject.
        if (row.IsCallAlive)
        {
            EventService.GetEvent<RejectAwaitedCallRequested>().Publish(row.SessionID);
            row.IsCallAlive = false;
        }

        // Passing true removes the row even when it is an SOS row, which automatic removal keeps.
        RemoveRequestFromUI(row, true);
    }

    private void RemoveRequestFromUI(RTTRow row, bool isDeleteRowExecuteCommandByUi = false)
    {
        if (row == null)
        {
            return;
        }

        // True for SOS interception and permission rows. The condition below removes such rows
        // only when the delete came from the UI.
        var isRowRemovable = row.Type is CallLogRecordType.SosEventStart or CallLogRecordType.SosEventEnd
            or CallLogRecordType.Sos_InPermissionEvent or CallLogRecordType.Sos_OutPermissionEvent;

        if (isDeleteRowExecuteCommandByUi || (!isRowRemovable))
        {
            if (row.IsCallAlive)
            {
                EventService.GetEvent<RejectAwaitedCallRequested>().Publish(row.SessionID);
                row.IsCallAlive = false;
            }

            // The removal and the stopping of both sounds run on the UI thread. Both sounds stop
            // whatever the removed row's type.
            ThreadAwareBindableBase.OnUiThread(() =>
            {
                Requests.Remove(row);
                SoundHelper.Stop(SoundType.AlertSound);
                SoundHelper.Stop(SoundType.DispatcherRequestToTalk);
            });
        }
    }

    /// <summary>
    /// For a live call, publishes accept with the target and removes the row. Otherwise it starts a
    /// private session for a contact or a group session for a group. Any other target type does
    /// nothing, and the row stays in the list.
    /// </summary>
    private void ExecuteAcceptRtt(RTTRow row)
    {
        var callTarget = row?.CallTarget;
        if (callTarget != null)
        {
            if (row.IsCallAlive)
            {
                EventService.GetEvent<AcceptAwaitedCallRequested>().Publish(callTarget);
                row.IsCallAlive = false;
                // IsCallAlive is cleared first, so this removal publishes no reject.
                // CallRequestEvent is not an SOS type, so the row is removed.
                RemoveRequestFromUI(row);
            }
            else
            {
                if (callTarget is IContact contact)
                {
                    EventService.GetEvent<StartPrivateSessionRequested>().Publish((contact, null));
                }
                else
                {
                    if (callTarget is IContactGroup group)
                    {
                        EventService.GetEvent<StartGroupSessionRequested>().Publish(group);
                    }
                }
            }
        }
    }

    private void RegisterToEvents()
    {
        // ThreadOption.UIThread delivers the handlers on the UI thread. OnRequestToTalkArrived
        // relies on this when it edits Requests directly.
        EventService.GetEvent<PtxRequestToTalkArrived>()
            .Subscribe(OnRequestToTalkArrived, ThreadOption.UIThread);

        EventService.GetEvent<PTXRequestToTalkCanceled>().Subscribe(OnRequestToTalkCanceled,
            ThreadOption.UIThread);

        EventService.GetEvent<SessionArrived>().Subscribe(args =>
        {
            // Matches each row target's CallID against the arriving session's id. A null result
            // from FirstOrDefault is ignored by RemoveRequestFromUI, and since this call is not
            // from the UI, SOS rows stay.
            RemoveRequestFromUI(Requests.FirstOrDefault(rtt => rtt.CallTarget.CallID().Equals(args.Id)));
        }, ThreadOption.UIThread);
    }

    /// <summary>
    /// True only when the row found for the target is a call request. A target that has only, say,
    /// a missed-call row gives false.
    /// </summary>
    public bool HasRtt(ICallable callTarget)
    {
        var reqRow = GetRequestForTarget(callTarget);
        return reqRow != null && reqRow.Type == CallLogRecordType.CallRequestEvent;
    }

    public void AcceptRtt(ICallable callTarget)
    {
        var request = GetRequestForTarget(callTarget);
        if (request == null)
        {
            return;
        }

        // Runs the accept on the UI thread because it edits Requests.
        ThreadAwareBindableBase.OnUiThread(() => ExecuteAcceptRtt(request));
    }

    /// <summary>
    /// Prefers a CallRequestEvent row for the target and falls back to the first row of any type.
    /// Targets are compared by reference through the interface, and the result is null when no row
    /// matches.
    /// </summary>
    private RTTRow GetRequestForTarget(ICallable callTarget)
    {
        return Requests.FirstOrDefault(r => r.CallTarget == callTarget && r.Type == CallLogRecordType.CallRequestEvent)
               ?? Requests.FirstOrDefault(r => r.CallTarget == callTarget);
    }

    private void OnRequestToTalkArrived((ICallable, CallLogRecordType, ulong, string) eventArgs)
    {
        // A null extra-data value becomes empty so that the EndsWith call below has a string to
        // work on.
        eventArgs.Item4 = eventArgs.Item4 ?? string.Empty;
        // An existing row is replaced when it has the same CallID and a type in the same family,
        // and the incoming extra data ends with the row's stored text. For example, a stored "7"
        // matches a new "app_1.4.7".
        var rtt = Requests.FirstOrDefault(rtt =>
            rtt.CallTarget.CallID().Equals(eventArgs.Item1.CallID()) && SameFamily(rtt.Type, eventArgs.Item2) &&
            eventArgs.Item4.EndsWith(rtt.ExtraData));
        // Worked out before the removal: an installation success that replaces a failure row is
        // made to blink.
        var resendAck = rtt != null && rtt.Type.Equals(CallLogRecordType.InstallationLogFailure);
        if (null != rtt)
        {
            Requests.Remove(rtt);
        }

        // With auto-accept on, a call request is accepted at once and gets no row or sound. Any
        // older matching row has already been removed above.
        if (eventArgs.Item2 == CallLogRecordType.CallRequestEvent && _dispatcherInfo.StoredDetails.AutoAcceptCalls)
        {
            EventService.GetEvent<AcceptAwaitedCallRequested>().Publish(eventArgs.Item1);
            return;
        }

        if (IsInstallationType(eventArgs.Item2))
        {
            if (!string.IsNullOrEmpty(eventArgs.Item4))
            {
                // Installation extra data is shortened for display: it keeps the text after the
                // last dot if there is one, else the last four characters. For example,
                // "pkg_2.0.31" becomes "31" and "ABCDEF" becomes "CDEF".
                var dotIndex = eventArgs.Item4.LastIndexOf(".", StringComparison.InvariantCulture);
                if (dotIndex == -1)
                {
                    if (eventArgs.Item4.Length > 4)
                    {
                        LoggerHelper.Trace("chop extra data to show only last four, full data was:" + eventArgs.Item4,
                            nameof(OnRequestToTalkArrived));

                        eventArgs.Item4 = eventArgs.Item4.Substring(eventArgs.Item4.Length - 4);
                    }
                }
                else if (dotIndex < eventArgs.Item4.Length)
                {
                    LoggerHelper.Trace(
                        "chop extra data to show only version suffix, full data was:" + eventArgs.Item4,
                        nameof(OnRequestToTalkArrived));

                    eventArgs.Item4 = eventArgs.Item4.Substring(dotIndex + 1);
                }
            }
        }

        // A row blinks when it is a new call request, or an installation success that replaced a
        // failure row.
        var blinkRow = eventArgs.Item2 == CallLogRecordType.CallRequestEvent ||
                       (resendAck && eventArgs.Item2 == CallLogRecordType.InstallationLogSuccess);
        // Inserted at index 0, so the newest row is listed first.
        Requests.Insert(0, new RTTRow(eventArgs.Item1, eventArgs.Item2, eventArgs.Item3, eventArgs.Item4, blinkRow));

        ThreadAwareBindableBase.OnUiThread(() =>
        {
            // Only alerts and call requests play a sound. Other types are added silently.
            switch (eventArgs.Item2)
            {
                case CallLogRecordType.Alert:
                    SoundHelper.Play(SoundType.AlertSound);
                    break;
                case CallLogRecordType.CallRequestEvent:
                    SoundHelper.Play(SoundType.DispatcherRequestToTalk);
                    break;
            }
        });
    }

    /// <summary>
    /// Finds the canceled target's row and stops its blink. A live call row also stops the request
    /// sound, loses IsCallAlive and becomes MissedCallEvent, and Type's setter refreshes its label.
    /// Rows that are not live keep their type.
    /// </summary>
    private void OnRequestToTalkCanceled((PTXCallStatus, ICallable, ulong) obj)
    {
        var request = GetRequestForTarget(obj.Item2);

        if (request == null)
        {
            return;
        }

        request.IsBlink = false;
        if (request.IsCallAlive)
        {
            ThreadAwareBindableBase.OnUiThread(() => { SoundHelper.Stop(SoundType.DispatcherRequestToTalk); });
            request.IsCallAlive = false;
            request.Type = CallLogRecordType.MissedCallEvent;
        }
    }

    private bool IsInterceptionType(CallLogRecordType type)
    {
        return type is CallLogRecordType.SosEventStart or CallLogRecordType.SosEventEnd;
    }


    private bool IsInstallationType(CallLogRecordType type)
    {
        return type is CallLogRecordType.InstallationLogFailure
            or CallLogRecordType.InstallationLogSuccess;
    }

    private bool IsPermissionType(CallLogRecordType type)
    {
        return type is CallLogRecordType.Sos_InPermissionEvent or CallLogRecordType.Sos_OutPermissionEvent;
    }

    private bool IsCallOrAlertType(CallLogRecordType type)
    {
        return type is CallLogRecordType.CallRequestEvent or CallLogRecordType.MissedCallEvent
            or CallLogRecordType.BusyCallEvent
            or CallLogRecordType.Alert or
            CallLogRecordType.CancelCall or CallLogRecordType.CallOperatorUnavailable;
    }

    /// <summary>
    /// Two types match when they are equal or fall in the same group: SOS interception, SOS
    /// permission, call or alert (including busy, cancel and operator-unavailable), or
    /// installation. For example, a new CallRequestEvent replaces a MissedCallEvent row for the
    /// same target.
    /// </summary>
    private bool SameFamily(CallLogRecordType a, CallLogRecordType b)
    {
        return a.Equals(b)
               || (IsInterceptionType(a) && IsInterceptionType(b)
                                         || (IsPermissionType(a) && IsPermissionType(b))
                                         || (IsCallOrAlertType(a) && IsCallOrAlertType(b))
                                         || (IsInstallationType(a) && IsInstallationType(b)));
    }
}
