/*
 * Wraps an IEventType in an object that raises property-change notifications, so a bound list
 * refreshes when a field such as the worker name is assigned later. Either constructor is the
 * entry point: the blank one clears every notifying property through Reset, and the other copies
 * each interface member from a source. Most properties share one pattern: compare the new value
 * with the backing field, return on a match, and otherwise store it and raise OnPropertyChanged
 * with the property's name. The last four members are plain auto-properties that hold values but
 * never raise a notification.
 */
using System;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.ViewModels;

/// <summary>
/// Editable, change-notifying copy of an event, so the list can show it and a worker name can be
/// filled in later.
/// </summary>
public class EventTypeViewModel : BaseViewModel, IEventType
{
    /// <summary>
    /// Held as object so the id keeps whatever type the source supplies; like the other fields, it
    /// has no access modifier and is therefore private by default.
    /// </summary>
    object? _id;
    private string? _userId;
    private string? _name;
    private int? _orgId;
    private DateTimeOffset? _createdAt;
    private DateTimeOffset? _updatedAt;
    /// <summary>
    /// These settings are kept as text exactly as given; nothing here parses or checks them, so a
    /// caller that needs numbers must convert them itself.
    /// </summary>
    private string? _movementSensitivity;
    private string? _noMovementTime;
    private string? _highSpeedValue;
    private string? _offLineTime;
    private string? _noLocationTime;
    private string? _lowBatteryPercentage;
    private string? _batteryTemperature;
    private string? _noPttImTime;
    private string? _iAmOkButtonTime;
    private string? _pinCode;
    private string? _qrScan;
    private string? _nfcScan;
    private string? _fingerprintScan;
    private DateTimeOffset? _timestamp;
    private EnumType? _eventEnum;

    /// <summary>
    /// Blank event with every field null, for callers that build one up field by field.
    /// </summary>
    public EventTypeViewModel()
    {
        // Reset is the only step, so a blank instance and one built from a source differ only in
        // where the values come from.
        Reset();
    }

    /// <summary>
    /// Each assignment goes through its setter, but the fields start out null, so on a fresh
    /// instance no change notification is raised.
    /// </summary>
    private void Reset()
    {
        // Reset leaves SosId, EventRemakrs, IsOpenEvent and Actions alone; on a new instance they
        // are already null as auto-property defaults.
        Id = null;
        Name = null;
        EventEnum = null;
        UserId = null;
        OrgId = null;
        CreatedAt = null;
        UpdatedAt = null;
        MovementSensitivity = null;
        NoMovementTime = null;
        HighSpeedValue = null;
        OffLineTime = null;
        NoLocationTime = null;
        LowBatteryPercentage = null;
        BatteryTemperature = null;
        NoPttImTime = null;
        IAmOkButtonTime = null;
        PinCode = null;
        QrScan = null;
        NfcScan = null;
        FingerprintScan = null;
        Timestamp = null;
    }

    /// <summary>
    /// Copies every interface member one to one; a member added to IEventType must also be added
    /// here or it stays null.
    /// </summary>
    public EventTypeViewModel(IEventType source)
    {
        // Values are read from the source once, here, so later changes to the source do not reach
        // this object. The setters raise notifications while this runs, but no outside handler can
        // be attached to an object that is still being built.
        Id = source.Id;
        Name = source.Name;
        EventEnum = source.EventEnum;
        UserId = source.UserId;
        OrgId = source.OrgId;
        CreatedAt = source.CreatedAt;
        UpdatedAt = source.UpdatedAt;
        MovementSensitivity = source.MovementSensitivity;
        NoMovementTime = source.NoMovementTime;
        HighSpeedValue = source.HighSpeedValue;
        OffLineTime = source.OffLineTime;
        NoLocationTime= source.NoLocationTime;
        LowBatteryPercentage = source.LowBatteryPercentage;
        BatteryTemperature = source.BatteryTemperature;
        NoPttImTime = source.NoPttImTime;
        IAmOkButtonTime = source.IAmOkButtonTime;
        PinCode = source.PinCode;
        QrScan = source.QrScan;
        NfcScan = source.NfcScan;
        FingerprintScan = source.FingerprintScan;
        Timestamp = source.Timestamp;
        // These four go to auto-properties, so they are set without any notification.
        SosId = source.SosId;
        EventRemakrs = source.EventRemakrs;
        IsOpenEvent = source.IsOpenEvent;
        Actions = source.Actions;
    }

    public object? Id
    {
        get => _id;
        set
        {
            // Id is an object, so the static Equals compares by value for boxed numbers and
            // strings and treats two nulls as equal.
            if (Equals(_id, value))
            {
                return;
            }
            _id = value;
            // The field is written before the event is raised, so a handler that reads Id sees the
            // new value.
            OnPropertyChanged(nameof(Id));
        }
    }

    public string? UserId
    {
        get => _userId;
        set
        {
            // Ordinal comparison, so a change only in letter case still counts as a change and
            // raises a notification.
            if (string.Equals(_userId, value, StringComparison.Ordinal))
            {
                return;
            }
            _userId = value;
            OnPropertyChanged(nameof(UserId));
        }
    }

    /// <summary>
    /// RetrieveAllEventsAsync and HandleEvent in the events window overwrite Name with a worker
    /// name when a user with a matching id is found.
    /// </summary>
    public string? Name
    {
        get => _name;
        set
        {
            if (string.Equals(_name, value, StringComparison.Ordinal))
            {
                return;
            }
            _name = value;
            OnPropertyChanged(nameof(Name));
        }
    }

    /// <summary>
    /// For example, going from 5 to 5 returns early, while going from 5 to null or from null to 7
    /// stores the value and raises one notification.
    /// </summary>
    public int? OrgId
    {
        get => _orgId;
        set
        {
            // Comparing the nullable through the getter is the same as comparing the field; null
            // equals null, so setting null twice raises nothing.
            if (OrgId.Equals(value))
            {
                return;
            }
            _orgId = value;
            OnPropertyChanged(nameof(OrgId));
        }
    }

    public DateTimeOffset? CreatedAt
    {
        get => _createdAt;
        set
        {
            if (CreatedAt.Equals(value))
            {
                return;
            }
            _createdAt = value;
            OnPropertyChanged(nameof(CreatedAt));
        }
    }

    public DateTimeOffset? UpdatedAt
    {
        get => _updatedAt;
        set
        {
            if (UpdatedAt.Equals(value))
            {
                return;
            }
            _updatedAt = value;
            OnPropertyChanged(nameof(UpdatedAt));
        }
    }

    /// <summary>
    /// Under ordinal comparison an empty string and null differ, so setting "" on a field that
    /// holds null raises a notification, and setting null back raises another.
    /// </summary>
    public string? MovementSensitivity
    {
        get => _movementSensitivity;
        set
        {
            if (string.Equals(_movementSensitivity, value, StringComparison.Ordinal))
            {
                return;
            }
            _movementSensitivity = value;
            OnPropertyChanged(nameof(MovementSensitivity));
        }
    }

    public string? NoMovementTime
    {
        get => _noMovementTime;
        set
        {
            if (string.Equals(_noMovementTime, value, StringComparison.Ordinal))
            {
                return;
            }
            _noMovementTime = value;
            OnPropertyChanged(nameof(NoMovementTime));
        }
    }

    public string? HighSpeedValue
    {
        get => _highSpeedValue;
        set
        {
            if (string.Equals(_highSpeedValue, value, StringComparison.Ordinal))
            {
                return;
            }
            _highSpeedValue = value;
            OnPropertyChanged(nameof(HighSpeedValue));
        }
    }

    public string? OffLineTime
    {
        get => _offLineTime;
        set
        {
            if (string.Equals(_offLineTime, value, StringComparison.Ordinal))
            {
                return;
            }
            _offLineTime = value;
            OnPropertyChanged(nameof(OffLineTime));
        }
    }

    public string? NoLocationTime
    {
        get => _noLocationTime;
        set
        {
            if (string.Equals(_noLocationTime, value, StringComparison.Ordinal))
            {
                return;
            }
            _noLocationTime = value;
            OnPropertyChanged(nameof(NoLocationTime));
        }
    }

    public string? LowBatteryPercentage
    {
        get => _lowBatteryPercentage;
        set
        {
            if (string.Equals(_lowBatteryPercentage, value, StringComparison.Ordinal))
            {
                return;
            }
            _lowBatteryPercentage = value;
            OnPropertyChanged(nameof(LowBatteryPercentage));
        }
    }

    public string? BatteryTemperature
    {
        get => _batteryTemperature;
        set
        {
            if (string.Equals(_batteryTemperature, value, StringComparison.Ordinal))
            {
                return;
            }
            _batteryTemperature = value;
            OnPropertyChanged(nameof(BatteryTemperature));
        }
    }

    public string? NoPttImTime
    {
        get => _noPttImTime;
        set
        {
            if (string.Equals(_noPttImTime, value, StringComparison.Ordinal))
            {
                return;
            }
            _noPttImTime = value;
            OnPropertyChanged(nameof(NoPttImTime));
        }
    }

    public string? IAmOkButtonTime
    {
        get => _iAmOkButtonTime;
        set
        {
            if (string.Equals(_iAmOkButtonTime, value, StringComparison.Ordinal))
            {
                return;
            }
            _iAmOkButtonTime = value;
            OnPropertyChanged(nameof(IAmOkButtonTime));
        }
    }

    public string? PinCode
    {
        get => _pinCode;
        set
        {
            if (string.Equals(_pinCode, value, StringComparison.Ordinal))
            {
                return;
            }
            _pinCode = value;
            OnPropertyChanged(nameof(PinCode));
        }
    }

    public string? QrScan
    {
        get => _qrScan;
        set
        {
            if (string.Equals(_qrScan, value, StringComparison.Ordinal))
            {
                return;
            }
            _qrScan = value;
            OnPropertyChanged(nameof(QrScan));
        }
    }

    public string? NfcScan
    {
        get => _nfcScan;
        set
        {
            if (string.Equals(_nfcScan, value, StringComparison.Ordinal))
            {
                return;
            }
            _nfcScan = value;
            OnPropertyChanged(nameof(NfcScan));
        }
    }

    public string? FingerprintScan
    {
        get => _fingerprintScan;
        set
        {
            if (string.Equals(_fingerprintScan, value, StringComparison.Ordinal))
            {
                return;
            }
            _fingerprintScan = value;
            OnPropertyChanged(nameof(FingerprintScan));
        }
    }

    public DateTimeOffset? Timestamp
    {
        get => _timestamp;
        set
        {
            // DateTimeOffset equality compares the instant, so the same moment written with
            // another offset is not seen as a change.
            if (Timestamp.Equals(value))
            {
                return;
            }
            _timestamp = value;
            OnPropertyChanged(nameof(Timestamp));
        }
    }

    public EnumType? EventEnum
    {
        get => _eventEnum;
        set
        {
            // Two nulls count as equal, so clearing an already empty value raises no notification.
            if (EventEnum.Equals(value))
            {
                return;
            }

            _eventEnum = value;
            OnPropertyChanged(nameof(EventEnum));
        }
    }

    /// <summary>
    /// Changing SosId after the object is shown does not update a bound view, since no notification
    /// is raised; the same holds for the next three properties.
    /// </summary>
    public decimal? SosId { get; set; }

    public string? EventRemakrs { get; set; }

    public bool? IsOpenEvent { get; set; }

    /// <summary>
    /// The collection reference is stored as assigned; this class neither creates it nor watches it
    /// for changes.
    /// </summary>
    public System.Collections.Generic.ICollection<ActionsType>? Actions { get; set; }
}
