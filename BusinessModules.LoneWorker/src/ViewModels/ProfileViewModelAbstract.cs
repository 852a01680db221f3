using System;
using System.Collections.Generic;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.ViewModels
{
    /// <summary>
    /// Base for profile editors: holds every setting of an IProfileType and raises a change notice
    /// only when a property really gets a new value, so bindings are not refreshed for repeated
    /// assignments.
    /// </summary>
    public abstract class ProfileViewModelAbstract : BaseViewModel, IProfileType
    {
        #region Private fields

        /// <summary>
        /// The id.
        /// </summary>
        private object id;

        /// <summary>
        /// The name.
        /// </summary>
        private string name;

        /// <summary>
        /// The org id.
        /// </summary>
        private int? orgId;

        /// <summary>
        /// The created at.
        /// </summary>
        private DateTimeOffset? createdAt;

        /// <summary>
        /// The updated at.
        /// </summary>
        private DateTimeOffset? updatedAt;

        /// <summary>
        /// The on screen button.
        /// </summary>
        private bool? onScreenButton;

        /// <summary>
        /// The emergency button double press
        /// </summary>
        private bool? emergencyButtonDoublePress;

        /// <summary>
        /// The allow manual deactivation.
        /// </summary>
        private bool? allowManualDeactivation;

        /// <summary>
        /// The pre alarm time.
        /// </summary>
        private int? preAlarmTime;

        /// <summary>
        /// The is tracking.
        /// </summary>
        private bool? isTracking;

        /// <summary>
        /// The sensor.
        /// </summary>
        private ICollection<SensorType> sensor;

        /// <summary>
        /// The tilts shaken dropped.
        /// </summary>
        private MovementType tiltsShakenDropped;

        /// <summary>
        /// The no movement.
        /// </summary>
        private NoMovementType noMovement;

        /// <summary>
        /// The high speed.
        /// </summary>
        private HighSpeedType highSpeed;

        /// <summary>
        /// The off line.
        /// </summary>
        private OffLineType offLine;

        /// <summary>
        /// The no location.
        /// </summary>
        private NoLocationType noLocation;

        /// <summary>
        /// The low battery.
        /// </summary>
        private LowBatteryType lowBattery;

        /// <summary>
        /// The battery high temperature.
        /// </summary>
        private BatteryHighTemperatureType batteryHighTemperature;

        /// <summary>
        /// The no ppt im.
        /// </summary>
        private NoPttImType noPttIm;

        /// <summary>
        /// The wrong pin code.
        /// </summary>
        private WrongPinType wrongPinCode;

        /// <summary>
        /// The I am ok button.
        /// </summary>
        private OkButtonType iAmOkButton;

        /// <summary>
        /// The QR scan.
        /// </summary>
        private QrScanType qrScan;

        /// <summary>
        /// The NFC scan.
        /// </summary>
        private NfcScanType nfcScan;

        /// <summary>
        /// The fingerprint scan.
        /// </summary>
        private FingerPrintScanType fingerprintScan;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileViewModelAbstract"/> class.
        /// </summary>
        /// <param name="source">The <see cref="IProfileType"/>.</param>
        protected ProfileViewModelAbstract(IProfileType source)
        {
            // Calling InitBase here runs the property setters before any derived constructor body,
            // so change notices are raised while the derived object is still only partly built.
            InitBase(source);
        }

        /// <summary>
        /// Copies every setting from the source profile. A null source leaves all fields at their
        /// type defaults, so the nested alarm settings and Sensor stay null until Reset is called
        /// or a later call passes a profile.
        /// </summary>
        public void InitBase(IProfileType source)
        {
            // Nothing is copied or cleared for a null source, so calling this again with null on a
            // filled instance keeps the old values.
            if (source != null)
            {
                this.Id = source.Id;
                this.Name = source.Name;
                this.OrgId = source.OrgId;
                this.CreatedAt = source.CreatedAt;
                this.UpdatedAt = source.UpdatedAt;
                this.OnScreenButton = source.OnScreenButton;
                this.EmergencyButtonDoublePress = source.EmergencyButtonDoublePress;
                this.AllowManualDeactivation = source.AllowManualDeactivation;
                this.PreAlarmTime = source.PreAlarmTime;
                // A missing tracking flag becomes false here, unlike the other nullable flags,
                // which keep null from the source.
                this.IsTracking = source.IsTracking ?? false;
                // A missing sensor list is replaced by an empty list, so bindings and loops over
                // Sensor never see null after a non-null source has been loaded.
                this.Sensor = source.Sensor ?? new List<SensorType>();
                // The alarm setting objects are assigned by reference, not copied, so edits made
                // through them also change the source profile and may skip the change notice
                // because the reference stays the same.
                this.TiltsShakenDropped = source.TiltsShakenDropped;
                this.NoMovement = source.NoMovement;
                this.HighSpeed = source.HighSpeed;
                this.OffLine = source.OffLine;
                this.NoLocation = source.NoLocation;
                this.LowBattery = source.LowBattery;
                this.BatteryHighTemperature = source.BatteryHighTemperature;
                this.NoPttIm = source.NoPttIm;
                this.WrongPinCode = source.WrongPinCode;
                this.IAmOkButton = source.IAmOkButton;
                this.QrScan = source.QrScan;
                this.NfcScan = source.NfcScan;
                this.FingerprintScan = source.FingerprintScan;
            }
        }

        #endregion

        /// <summary>
        /// Reset
        /// </summary>
        public virtual void Reset()
        {
            // Id is reset to an empty string rather than null; Id is an object, so code that tests
            // for null to spot an unsaved profile will not see one after Reset.
            this.Id = string.Empty;
            this.Name = string.Empty;
            // Owner and timestamps go back to null so a reset profile carries no organisation or
            // save times.
            this.OrgId = null;
            this.CreatedAt = null;
            this.UpdatedAt = null;

            // Flags and the pre-alarm time are set to explicit false and 0 rather than null, so
            // after Reset the editor shows definite off or zero values.
            this.OnScreenButton = false;
            this.EmergencyButtonDoublePress = false;
            this.AllowManualDeactivation = false;
            this.PreAlarmTime = 0;
            this.IsTracking = false;
            // A new list each time, so a reset profile never shares its sensor list with the
            // profile it replaced.
            this.Sensor = new List<SensorType>();
            // Each alarm setting gets a new object with every number at 0 and every flag false, so
            // later edits never reach an object held by an earlier profile.
            this.TiltsShakenDropped = new MovementType
            {
                IgnoreIfCharging = false,
                NumberOfRepetitiveAlarms = 0,
                Sensitivity = 0,
                Timer = 0
            };
            this.NoMovement = new NoMovementType
            {
                IgnoreIfCharging = false,
                NumberOfRepetitiveAlarms = 0,
                Sensitivity = 0,
                Timer = 0
            };
            // HighSpeed on this type is a string, so its zero default is the text "0", not a
            // number.
            this.HighSpeed = new HighSpeedType
            {
                IgnoreIfCharging = false,
                NumberOfRepetitiveAlarms = 0,
                Sensitivity = 0,
                Timer = 0,
                HighSpeed = "0"
            };
            // Offline, PTT/IM and I-am-OK settings have no charging flag here; only the fields
            // they take are set.
            this.OffLine = new OffLineType
            {
                NumberOfRepetitiveAlarms = 0,
                Timer = 0
            };
            this.NoLocation = new NoLocationType
            {
                IgnoreIfCharging = false,
                NumberOfRepetitiveAlarms = 0,
                Timer = 0,
                NoGps = false,
                NoWifiCellularLocation = false
            };
            this.LowBattery = new LowBatteryType
            {
                IgnoreIfCharging = false,
                NumberOfRepetitiveAlarms = 0,
                Timer = 0,
                LowPercentage = 0
            };
            this.BatteryHighTemperature = new BatteryHighTemperatureType
            {
                Celsius = 0,
                IgnoreIfCharging = false,
                NumberOfRepetitiveAlarms = 0,
                Timer = 0
            };
            this.NoPttIm = new NoPttImType
            {
                NumberOfRepetitiveAlarms = 0,
                Timer = 0,
                MinPttBurstLength = 0
            };
            // The PIN code resets to an empty string, not null, so the bound text box starts
            // empty.
            this.WrongPinCode = new WrongPinType
            {
                Attempts = 0,
                NumberOfRepetitiveAlarms = 0,
                Timer = 0,
                PinCode = string.Empty
            };
            this.IAmOkButton = new OkButtonType
            {
                NumberOfRepetitiveAlarms = 0,
                Timer = 0
            };
            // The scan lists start empty so the screen can add pairs at once without a null check.
            this.QrScan = new QrScanType
            {
                Attempts = 0,
                NumberOfRepetitiveAlarms = 0,
                Timer = 0,
                Values = new List<QrDetailOutPair>()
            };
            this.NfcScan = new NfcScanType
            {
                Attempts = 0,
                NumberOfRepetitiveAlarms = 0,
                Timer = 0,
                Values = new List<NfcDetailOutputPair>()
            };
            this.FingerprintScan = new FingerPrintScanType
            {
                Attempts = 0,
                NumberOfRepetitiveAlarms = 0,
                Timer = 0,
                Values = new List<FingerPrintDetailOutputPair>()
            };
        }

        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="Id"/>.
        /// </summary>
        /// <value>The id.</value>
        public object Id
        {
            get => this.id;
            set
            {
                // Object.Equals is used because Id is an object: a boxed value equal to the
                // current one raises no notice.
                if (Equals(this.id, value))
                {
                    return;
                }

                this.id = value;
                this.OnPropertyChanged(nameof(this.Id));
            }
        }

        /// <summary>
        /// Gets or sets <see cref="Name"/>.
        /// </summary>
        /// <value>The <see cref="Name"/>.</value>
        public string Name
        {
            get => this.name;
            set
            {
                // Ordinal comparison: names that differ only in case or culture-specific form
                // still count as a change.
                if (string.Equals(this.name, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.name = value;
                this.OnPropertyChanged(nameof(this.Name));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="OrgId"/>.
        /// </summary>
        /// <value>The <see cref="OrgId"/>.</value>
        public int? OrgId
        {
            get => this.orgId;
            set
            {
                // The lifted == for nullable types treats two nulls as equal and a null against
                // any value as different, so moving between null and 0 does raise a notice.
                if (this.OrgId == value)
                {
                    return;
                }

                this.orgId = value;
                this.OnPropertyChanged(nameof(this.OrgId));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="CreatedAt"/>.
        /// </summary>
        /// <value>The <see cref="CreatedAt"/>.</value>
        public DateTimeOffset? CreatedAt
        {
            get => this.createdAt;
            set
            {
                if (this.CreatedAt == value)
                {
                    return;
                }

                this.createdAt = value;
                this.OnPropertyChanged(nameof(this.CreatedAt));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="UpdatedAt"/>.
        /// </summary>
        /// <value>The <see cref="UpdatedAt"/>.</value>
        public DateTimeOffset? UpdatedAt
        {
            get => this.updatedAt;
            set
            {
                if (this.UpdatedAt == value)
                {
                    return;
                }

                this.updatedAt = value;
                this.OnPropertyChanged(nameof(this.UpdatedAt));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="OnScreenButton"/>.
        /// </summary>
        /// <value>The <see cref="OnScreenButton"/>.</value>
        public bool? OnScreenButton
        {
            get => this.onScreenButton;
            set
            {
                if (this.OnScreenButton == value)
                {
                    return;
                }

                this.onScreenButton = value;
                this.OnPropertyChanged(nameof(this.OnScreenButton));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="EmergencyButtonDoublePress"/>.
        /// </summary>
        /// <value>The <see cref="EmergencyButtonDoublePress"/>.</value>
        public bool? EmergencyButtonDoublePress
        {
            get => this.emergencyButtonDoublePress;
            set
            {
                if (this.EmergencyButtonDoublePress == value)
                {
                    return;
                }

                this.emergencyButtonDoublePress = value;
                this.OnPropertyChanged(nameof(this.EmergencyButtonDoublePress));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="AllowManualDeactivation"/>.
        /// </summary>
        /// <value>The <see cref="AllowManualDeactivation"/>.</value>
        public bool? AllowManualDeactivation
        {
            get => this.allowManualDeactivation;
            set
            {
                if (this.AllowManualDeactivation == value)
                {
                    return;
                }

                this.allowManualDeactivation = value;
                this.OnPropertyChanged(nameof(this.AllowManualDeactivation));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="PreAlarmTime"/>.
        /// </summary>
        /// <value>The <see cref="PreAlarmTime"/>.</value>
        public int? PreAlarmTime
        {
            get => this.preAlarmTime;
            set
            {
                if (this.PreAlarmTime == value)
                {
                    return;
                }

                this.preAlarmTime = value;
                this.OnPropertyChanged(nameof(this.PreAlarmTime));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="IsTracking"/>.
        /// </summary>
        /// <value>The <see cref="IsTracking"/>.</value>
        public bool? IsTracking
        {
            get => this.isTracking;
            set
            {
                if (this.IsTracking == value)
                {
                    return;
                }

                this.isTracking = value;
                this.OnPropertyChanged(nameof(this.IsTracking));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Sensor"/>.
        /// </summary>
        /// <value>The <see cref="Sensor"/>.</value>
        public ICollection<SensorType> Sensor
        {
            get => this.sensor;
            set
            {
                // Equals on a collection normally compares references, so a new list with the same
                // items still raises a notice, while changing items inside the current list raises
                // none.
                if (Equals(this.Sensor, value))
                {
                    return;
                }

                this.sensor = value;
                this.OnPropertyChanged(nameof(this.Sensor));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="TiltsShakenDropped"/>.
        /// </summary>
        /// <value>The <see cref="TiltsShakenDropped"/>.</value>
        public MovementType TiltsShakenDropped
        {
            get => this.tiltsShakenDropped;
            set
            {
                // The alarm setting types may override Equals; if they compare by value, a new
                // object with the same settings is ignored and the field keeps the old reference.
                if (Equals(this.tiltsShakenDropped, value))
                {
                    return;
                }

                this.tiltsShakenDropped = value;
                this.OnPropertyChanged(nameof(this.TiltsShakenDropped));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="NoMovement"/>.
        /// </summary>
        /// <value>The <see cref="NoMovement"/>.</value>
        public NoMovementType NoMovement
        {
            get => this.noMovement;
            set
            {
                if (Equals(this.noMovement, value))
                {
                    return;
                }

                this.noMovement = value;
                this.OnPropertyChanged(nameof(this.NoMovement));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="HighSpeed"/>.
        /// </summary>
        /// <value>The <see cref="HighSpeed"/>.</value>
        public HighSpeedType HighSpeed
        {
            get => this.highSpeed;
            set
            {
                if (Equals(this.highSpeed, value))
                {
                    return;
                }

                this.highSpeed = value;
                this.OnPropertyChanged(nameof(this.HighSpeed));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="OffLine"/>.
        /// </summary>
        /// <value>The <see cref="OffLine"/>.</value>
        public OffLineType OffLine
        {
            get => this.offLine;
            set
            {
                if (Equals(this.offLine, value))
                {
                    return;
                }

                this.offLine = value;
                this.OnPropertyChanged(nameof(this.OffLine));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="NoLocation"/>.
        /// </summary>
        /// <value>The <see cref="NoLocation"/>.</value>
        public NoLocationType NoLocation
        {
            get => this.noLocation;
            set
            {
                if (Equals(this.noLocation, value))
                {
                    return;
                }

                this.noLocation = value;
                this.OnPropertyChanged(nameof(this.NoLocation));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="LowBattery"/>.
        /// </summary>
        /// <value>The <see cref="LowBattery"/>.</value>
        public LowBatteryType LowBattery
        {
            get => this.lowBattery;
            set
            {
                if (Equals(this.lowBattery, value))
                {
                    return;
                }

                this.lowBattery = value;
                this.OnPropertyChanged(nameof(this.LowBattery));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="BatteryHighTemperature"/>.
        /// </summary>
        /// <value>The <see cref="BatteryHighTemperature"/>.</value>
        public BatteryHighTemperatureType BatteryHighTemperature
        {
            get => this.batteryHighTemperature;
            set
            {
                if (Equals(this.batteryHighTemperature, value))
                {
                    return;
                }

                this.batteryHighTemperature = value;
                this.OnPropertyChanged(nameof(this.BatteryHighTemperature));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="NoPttIm"/>.
        /// </summary>
        /// <value>The <see cref="NoPttIm"/>.</value>
        public NoPttImType NoPttIm
        {
            get => this.noPttIm;
            set
            {
                if (Equals(this.noPttIm, value))
                {
                    return;
                }

                this.noPttIm = value;
                this.OnPropertyChanged(nameof(this.NoPttIm));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="WrongPinCode"/>.
        /// </summary>
        /// <value>The <see cref="WrongPinCode"/>.</value>
        public WrongPinType WrongPinCode
        {
            get => this.wrongPinCode;
            set
            {
                if (Equals(this.wrongPinCode, value))
                {
                    return;
                }

                this.wrongPinCode = value;
                this.OnPropertyChanged(nameof(this.WrongPinCode));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="IAmOkButton"/>.
        /// </summary>
        /// <value>The <see cref="IAmOkButton"/>.</value>
        public OkButtonType IAmOkButton
        {
            get => this.iAmOkButton;
            set
            {
                if (Equals(this.iAmOkButton, value))
                {
                    return;
                }

                this.iAmOkButton = value;
                this.OnPropertyChanged(nameof(this.IAmOkButton));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="QrScan"/>.
        /// </summary>
        /// <value>The <see cref="QrScan"/>.</value>
        public QrScanType QrScan
        {
            get => this.qrScan;
            set
            {
                if (Equals(this.qrScan, value))
                {
                    return;
                }

                this.qrScan = value;
                this.OnPropertyChanged(nameof(this.QrScan));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="NfcScan"/>.
        /// </summary>
        /// <value>The <see cref="NfcScan"/>.</value>
        public NfcScanType NfcScan
        {
            get => this.nfcScan;
            set
            {
                if (Equals(this.nfcScan, value))
                {
                    return;
                }

                this.nfcScan = value;
                this.OnPropertyChanged(nameof(this.NfcScan));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="FingerprintScan"/>.
        /// </summary>
        /// <value>The <see cref="FingerprintScan"/>.</value>
        public FingerPrintScanType FingerprintScan
        {
            get => this.fingerprintScan;
            set
            {
                if (Equals(this.fingerprintScan, value))
                {
                    return;
                }

                this.fingerprintScan = value;
                this.OnPropertyChanged(nameof(this.FingerprintScan));
            }
        }
        #endregion
    }
}
