/*
 * Holds one row of the request-to-talk list: the call target, record type, session id, extra text
 * and the time the row was created, and raises a property-change notification when any of them
 * changes. The constructor marks the row as a live call only when the type is CallRequestEvent,
 * stamps the creation time, and then either starts a blink countdown or clears IsBlink at once.
 * The countdown pairs a DispatcherTimer with a Stopwatch. Each tick works out the seconds left,
 * and at zero it stops both and turns IsBlink off. Setting Type also notifies the derived
 * IsWarningAlertRow and TypeName.
 */
using System;
using System.Diagnostics;
using System.Windows.Markup;
using System.Windows.Threading;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Session;
using Infrastructure.Localization;
using IprsHandler;

namespace BusinessModules.SessionModule.ViewModels;
public class RTTRow : BaseViewModel
{
    /// <summary>
    /// Length of the blink period in seconds. RunBlinkTimer loads it into _timer, and OnTick
    /// subtracts the elapsed seconds from it.
    /// </summary>
    private readonly int alertBlinkingSeconds = 15;
    private bool _isCallAlive;
    /// <summary>
    /// Starts as true, so a row blinks until the constructor either starts the countdown or clears
    /// the flag.
    /// </summary>
    private bool _isBlink = true;
    private ICallable _callTarget;
    private string _requestTime;
    private ulong _sessionId;
    private CallLogRecordType _type;
    private string _extraData;
    private DispatcherTimer _dispatcherTimer;
    private Stopwatch _stopWatch;
    /// <summary>
    /// Seconds left in the blink period, and 0 when no countdown runs. The parameterless
    /// constructor leaves it null.
    /// </summary>
    private int? _timer;

    /// <summary>
    /// Leaves every field at its default except the 15-second period and _isBlink, which stays
    /// true. It starts no timer.
    /// </summary>
    public RTTRow()
    {
    }

    public RTTRow(ICallable callTarget, CallLogRecordType type, ulong sessionID, string extraData, bool blinkRow)
    {
        ExtraData = extraData;
        // Assigns Type and tests the assigned value in the same expression. Only a
        // CallRequestEvent row counts as a live call that can still be accepted or rejected.
        IsCallAlive = (Type = type) == CallLogRecordType.CallRequestEvent;
        CallTarget = callTarget;
        // Taken from the local clock when the row is built, as 24-hour text such as 14:05:09.
        RequestTime = DateTime.Now.ToString("HH:mm:ss");
        _timer = 0;
        SessionID = sessionID;

        if (blinkRow)
        {
            RunBlinkTimer();
        }
        else
        {
            IsBlink = false;
        }
    }

    public bool IsCallAlive
    {
        get => _isCallAlive;

        set
        {
            if (_isCallAlive == value)
            {
                return;
            }

            _isCallAlive = value;
            OnPropertyChanged(nameof(IsCallAlive));
        }
    }

    public bool IsBlink
    {
        get => _isBlink;

        set
        {
            if (_isBlink == value)
            {
                return;
            }

            _isBlink = value;
            OnPropertyChanged(nameof(IsBlink));
        }
    }

    /// <summary>
    /// True for SOS interception, SOS permission and installation-log types. Type's setter raises
    /// this property's change notification by hand.
    /// </summary>
    [DependsOn(nameof(Type))]
    public bool IsWarningAlertRow => Type is CallLogRecordType.SosEventStart or CallLogRecordType.SosEventEnd
        or CallLogRecordType.Sos_InPermissionEvent or CallLogRecordType.Sos_OutPermissionEvent
        or CallLogRecordType.InstallationLogFailure or CallLogRecordType.InstallationLogSuccess;

    public ICallable CallTarget
    {
        get => _callTarget;

        set
        {
            if (Equals(_callTarget, value))
            {
                return;
            }

            _callTarget = value;
            OnPropertyChanged(nameof(CallTarget));
        }
    }

    public string RequestTime
    {
        get => _requestTime;

        set
        {
            if (string.Equals(_requestTime, value, StringComparison.Ordinal))
            {
                return;
            }

            _requestTime = value;
            OnPropertyChanged(nameof(RequestTime));
        }
    }

    public ulong SessionID
    {
        get => _sessionId;

        set
        {
            if (_sessionId == value)
            {
                return;
            }

            _sessionId = value;
            OnPropertyChanged(nameof(SessionID));
        }
    }

    public CallLogRecordType Type
    {
        get => _type;

        set
        {
            if (_type == value)
            {
                return;
            }

            _type = value;
            // The derived properties are notified before Type itself, so their bindings refresh
            // whenever the type changes, for example when a canceled call request becomes
            // MissedCallEvent.
            OnPropertyChanged(nameof(IsWarningAlertRow));
            OnPropertyChanged(nameof(TypeName));
            OnPropertyChanged(nameof(Type));
        }
    }

    [DependsOn(nameof(Type))]
    public string TypeName
    {
        get
        {
            // Maps each known type to a localized label looked up by resource key. Any other type,
            // such as BusyCallEvent or CancelCall, gives an empty string.
            switch (Type)
            {
                case CallLogRecordType.CallRequestEvent:
                    return LocalizeMarkupExtension.Localize<string>("WaitAnswer_Lbl");
                case CallLogRecordType.MissedCallEvent:
                    return LocalizeMarkupExtension.Localize<string>("MissedCall_Lbl");
                case CallLogRecordType.Alert:
                    return LocalizeMarkupExtension.Localize<string>("Alert_Lbl");
                case CallLogRecordType.DeviceOverHeat_Cpu:
                    return LocalizeMarkupExtension.Localize<string>("DeviceOverheatByCpuAlert_Lbl");
                case CallLogRecordType.DeviceOverHeat_Battery:
                    return LocalizeMarkupExtension.Localize<string>("DeviceOverheatByBatteryAlert_Lbl");
                case CallLogRecordType.SosEventStart:
                    return LocalizeMarkupExtension.Localize<string>("InterceptionStartSosEvent_Lbl");
                case CallLogRecordType.SosEventEnd:
                    return LocalizeMarkupExtension.Localize<string>("InterceptionEndSosEvent_Lbl");
                case CallLogRecordType.Sos_InPermissionEvent:
                    return LocalizeMarkupExtension.Localize<string>("PermissionLostSosEvent_Lbl");
                case CallLogRecordType.Sos_OutPermissionEvent:
                    return LocalizeMarkupExtension.Localize<string>("PermissionFixedSosEvent_Lbl");
                case CallLogRecordType.InstallationLogSuccess:
                    return LocalizeMarkupExtension.Localize<string>("InstallSuccess_Lbl");
                case CallLogRecordType.InstallationLogFailure:
                    return LocalizeMarkupExtension.Localize<string>("InstallFail_Lbl");
                default:
                    return string.Empty;
            }
        }
    }

    public string ExtraData
    {
        get => _extraData;

        set
        {
            if (string.Equals(_extraData, value, StringComparison.Ordinal))
            {
                return;
            }

            _extraData = value;
            OnPropertyChanged(nameof(ExtraData));
        }
    }

    /// <summary>
    /// Runs a timer that sets IsBlink to false after [alertBlinkingSeconds]
    /// </summary>
    private void RunBlinkTimer()
    {

        _timer = alertBlinkingSeconds;
        _dispatcherTimer = new DispatcherTimer();
        _stopWatch = new Stopwatch();
        _dispatcherTimer.Tick += OnTick;
        // One-millisecond interval. The tick only polls the Stopwatch, so the cut-off depends on
        // elapsed time and not on how many ticks have run.
        _dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 1);
        _dispatcherTimer.IsEnabled = true;
        _stopWatch.Start();
        _dispatcherTimer.Start();

    }

    private void OnTick(object sender, EventArgs e)
    {
        // Elapsed.Seconds is the seconds component (0 to 59), not the total. With a 15-second
        // period it still reaches 15 before wrapping: at 15.2 s elapsed, _timer is 15 - 15 = 0 and
        // the countdown ends.
        _timer = alertBlinkingSeconds - _stopWatch.Elapsed.Seconds;
        if (_timer <= 0)
        {
            // Stopping both the timer and the stopwatch ends the polling. IsBlink then goes false
            // once, and the setter's equality check blocks repeat notifications.
            _dispatcherTimer.Stop();
            _stopWatch.Stop();
            _timer = 0;
            IsBlink = false;
        }
    }
}
