/*
 * Holds one editable profile as a set of thirteen child view models, one per alarm or scan
 * section, on top of the shared profile fields kept by the base class. Construction picks one of
 * three fill paths: a null source resets everything to defaults, another ProfileViewModel is
 * copied from its child view models, and any other IProfileType is mapped section by section,
 * skipping sections that are null. Every path ends in SubscribeOnChange, which ties each child's
 * change stream to one CancellationTokenSource so that an edit in any child raises a property
 * change on this object. Equality compares the base fields and every child, while the hash uses
 * only some base fields, and Dispose cancels the child subscriptions before the base disposes.
 */
using BusinessModules.LoneWorker.ViewModels.ProfilePropertiesViewModels;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.LW;
using System;
using System.Collections.Generic;
using System.Threading;

namespace BusinessModules.LoneWorker.ViewModels
{
    public sealed class ProfileViewModel : ProfileViewModelAbstract
    {
        /// <summary>
        /// Token source shared by all thirteen child subscriptions made in the latest
        /// SubscribeOnChange call. Cancelling it ends all of them at once. It is replaced on each
        /// resubscribe and cancelled in Dispose.
        /// </summary>
        private CancellationTokenSource _cts;

        /// <summary>
        /// The child view models are get-only and created once per instance, so views bound to them
        /// stay bound. The fill and reset methods write into these instances and never swap them
        /// for new ones.
        /// </summary>
        public MovementViewModel TiltsShakenDroppedVm { get; } = new MovementViewModel();

        public NoMovementViewModel NoMovementVm { get; } = new NoMovementViewModel();

        public HighSpeedViewModel HighSpeedVm { get; } = new HighSpeedViewModel();

        public OffLineViewModel OffLineVm { get; } = new OffLineViewModel();

        public NoLocationViewModel NoLocationVm { get; } = new NoLocationViewModel();

        public LowBatteryViewModel LowBatteryVm { get; } = new LowBatteryViewModel();

        public BatteryHighTemperatureViewModel BatteryHighTemperatureVm { get; } = new BatteryHighTemperatureViewModel();

        public NoPttImViewModel NoPttImVm { get; } = new NoPttImViewModel();

        public WrongPinViewModel WrongPinCodeVm { get; } = new WrongPinViewModel();

        public OkButtonViewModel IAmOkButtonVm { get; } = new OkButtonViewModel();

        public QrScanViewModel QrScanVm { get; } = new QrScanViewModel();

        public NfcScanViewModel NfcScanVm { get; } = new NfcScanViewModel();

        public FingerPrintScanViewModel FingerPrintScanVm { get; } = new FingerPrintScanViewModel();

        /// <summary>
        /// Behaves like the null case of the other constructor: the base gets no source and all
        /// fields and children start from their reset defaults.
        /// </summary>
        public ProfileViewModel() : base(null)
        {
            Reset();
        }

        /// <summary>
        /// The base constructor has already taken the base fields from source before this switch
        /// runs. The ProfileViewModel case comes before the default, so a view model source is
        /// copied from its child view models instead of from its IProfileType sections.
        /// </summary>
        public ProfileViewModel(IProfileType source) : base(source)
        {
            switch (source)
            {
                case null:
                    Reset();
                    break;
                case ProfileViewModel sourceVm:
                    InitVmFromVm(sourceVm);
                    break;
                default:
                    InitVmFromBase(source);
                    break;
            }
        }

        /// <summary>
        /// Refreshes an existing instance in place. Children are not reset first, so any section
        /// that is null in source keeps its current values instead of returning to defaults. Unlike
        /// the constructor, a null source is not routed to Reset: the first section check would
        /// dereference it and throw.
        /// </summary>
        public void Update(IProfileType source)
        {
            InitBase(source);
            InitVmFromBase(source);
        }

        /// <summary>
        /// Copies only the sections that are non-null in source and leaves the others as they are.
        /// A null IsSelected becomes false. For example, a NoMovement section with IsSelected null
        /// and Timer 30 leaves NoMovementVm unselected with Timer 30. Each section copies only the
        /// fields its child view model has, such as HighSpeed for the speed section or
        /// LowPercentage for the battery section.
        /// </summary>
        private void InitVmFromBase(IProfileType source)
        {
            if (source.TiltsShakenDropped != null)
            {
                TiltsShakenDroppedVm.IsSelected = source.TiltsShakenDropped.IsSelected ?? false;
                TiltsShakenDroppedVm.IgnoreIfCharging = source.TiltsShakenDropped.IgnoreIfCharging;
                TiltsShakenDroppedVm.NumberOfRepetitiveAlarms = source.TiltsShakenDropped.NumberOfRepetitiveAlarms;
                TiltsShakenDroppedVm.Sensitivity = source.TiltsShakenDropped.Sensitivity;
                TiltsShakenDroppedVm.Timer = source.TiltsShakenDropped.Timer;
            }

            if (source.NoMovement != null)
            {
                NoMovementVm.IsSelected = source.NoMovement.IsSelected ?? false;
                NoMovementVm.IgnoreIfCharging = source.NoMovement.IgnoreIfCharging;
                NoMovementVm.NumberOfRepetitiveAlarms = source.NoMovement.NumberOfRepetitiveAlarms;
                NoMovementVm.Sensitivity = source.NoMovement.Sensitivity;
                NoMovementVm.Timer = source.NoMovement.Timer;
            }

            if (source.HighSpeed != null)
            {
                HighSpeedVm.IsSelected = source.HighSpeed.IsSelected ?? false;
                HighSpeedVm.IgnoreIfCharging = source.HighSpeed.IgnoreIfCharging;
                HighSpeedVm.NumberOfRepetitiveAlarms = source.HighSpeed.NumberOfRepetitiveAlarms;
                HighSpeedVm.Sensitivity = source.HighSpeed.Sensitivity;
                HighSpeedVm.Timer = source.HighSpeed.Timer;
                HighSpeedVm.HighSpeed = source.HighSpeed.HighSpeed;
            }

            if (source.OffLine != null)
            {
                OffLineVm.IsSelected = source.OffLine.IsSelected ?? false;
                OffLineVm.NumberOfRepetitiveAlarms = source.OffLine.NumberOfRepetitiveAlarms;
                OffLineVm.Timer = source.OffLine.Timer;
            }

            if (source.NoLocation != null)
            {
                NoLocationVm.IsSelected = source.NoLocation.IsSelected ?? false;
                NoLocationVm.IgnoreIfCharging = source.NoLocation.IgnoreIfCharging;
                NoLocationVm.NumberOfRepetitiveAlarms = source.NoLocation.NumberOfRepetitiveAlarms;
                NoLocationVm.Timer = source.NoLocation.Timer;
                NoLocationVm.NoGps = source.NoLocation.NoGps;
                NoLocationVm.NoWifiCellularLocation = source.NoLocation.NoWifiCellularLocation;
            }

            if (source.LowBattery != null)
            {
                LowBatteryVm.IsSelected = source.LowBattery.IsSelected ?? false;
                LowBatteryVm.IgnoreIfCharging = source.LowBattery.IgnoreIfCharging;
                LowBatteryVm.NumberOfRepetitiveAlarms = source.LowBattery.NumberOfRepetitiveAlarms;
                LowBatteryVm.Timer = source.LowBattery.Timer;
                LowBatteryVm.LowPercentage = source.LowBattery.LowPercentage;
            }

            if (source.BatteryHighTemperature != null)
            {
                BatteryHighTemperatureVm.IsSelected = source.BatteryHighTemperature.IsSelected ?? false;
                BatteryHighTemperatureVm.Celsius = source.BatteryHighTemperature.Celsius;
                BatteryHighTemperatureVm.IgnoreIfCharging = source.BatteryHighTemperature.IgnoreIfCharging;
                BatteryHighTemperatureVm.NumberOfRepetitiveAlarms = source.BatteryHighTemperature.NumberOfRepetitiveAlarms;
                BatteryHighTemperatureVm.Timer = source.BatteryHighTemperature.Timer;
            }

            if (source.NoPttIm != null)
            {
                NoPttImVm.IsSelected = source.NoPttIm.IsSelected ?? false;
                NoPttImVm.NumberOfRepetitiveAlarms = source.NoPttIm.NumberOfRepetitiveAlarms;
                NoPttImVm.Timer = source.NoPttIm.Timer;
                NoPttImVm.MinPttBurstLength = source.NoPttIm.MinPttBurstLength;
            }

            if (source.WrongPinCode != null)
            {
                WrongPinCodeVm.IsSelected = source.WrongPinCode.IsSelected ?? false;
                WrongPinCodeVm.Attempts = source.WrongPinCode.Attempts;
                // This is the only section whose NumberOfRepetitiveAlarms is defaulted: null
                // becomes 0, while the other sections pass the value through as it is.
                WrongPinCodeVm.NumberOfRepetitiveAlarms = source.WrongPinCode.NumberOfRepetitiveAlarms ?? 0;
                WrongPinCodeVm.Timer = source.WrongPinCode.Timer;
                WrongPinCodeVm.PinCode = source.WrongPinCode.PinCode;
            }

            if (source.IAmOkButton != null)
            {
                IAmOkButtonVm.IsSelected = source.IAmOkButton.IsSelected ?? false;
                IAmOkButtonVm.NumberOfRepetitiveAlarms = source.IAmOkButton.NumberOfRepetitiveAlarms;
                IAmOkButtonVm.Timer = source.IAmOkButton.Timer;
            }

            if (source.QrScan != null)
            {
                QrScanVm.IsSelected = source.QrScan.IsSelected ?? false;
                QrScanVm.Attempts = source.QrScan.Attempts;
                QrScanVm.NumberOfRepetitiveAlarms = source.QrScan.NumberOfRepetitiveAlarms;
                QrScanVm.Timer = source.QrScan?.Timer;
                // Gives the view model its own new list, so later edits to QrScanVm.Values do not
                // change the source's list. A null source list becomes an empty list rather than
                // null.
                QrScanVm.Values = new List<QrDetailOutPair>(source.QrScan.Values ?? new List<QrDetailOutPair>());
            }

            if (source.NfcScan != null)
            {
                NfcScanVm.IsSelected = source.NfcScan.IsSelected ?? false;
                NfcScanVm.Attempts = source.NfcScan.Attempts;
                NfcScanVm.NumberOfRepetitiveAlarms = source.NfcScan.NumberOfRepetitiveAlarms;
                NfcScanVm.Timer = source.NfcScan.Timer;
                // Same list handling as the QR section: a fresh list for this view model, and
                // empty when the source list is null.
                NfcScanVm.Values = new List<NfcDetailOutputPair>(source.NfcScan.Values ?? new List<NfcDetailOutputPair>());
            }

            if (source.FingerprintScan != null)
            {
                FingerPrintScanVm.IsSelected = source.FingerprintScan.IsSelected ?? false;
                FingerPrintScanVm.Attempts = source.FingerprintScan.Attempts;
                FingerPrintScanVm.NumberOfRepetitiveAlarms = source.FingerprintScan.NumberOfRepetitiveAlarms;
                FingerPrintScanVm.Timer = source.FingerprintScan.Timer;
                // Same list handling again: the fingerprint values go into a new list, and a null
                // source list gives an empty one.
                FingerPrintScanVm.Values = new List<FingerPrintDetailOutputPair>(source.FingerprintScan.Values ?? new List<FingerPrintDetailOutputPair>());
            }

            // The subscriptions are rebuilt only after all sections are written. When this runs
            // from the constructor, no subscription exists yet, so the copies above raise no
            // change on this object.
            SubscribeOnChange();
        }

        /// <summary>
        /// Copies every child field from another view model with no per-section null checks,
        /// because a ProfileViewModel always has all thirteen children. IsSelected is taken as it
        /// stands, with no fallback to false. Base fields are not copied here because the base
        /// constructor took them from the same source.
        /// </summary>
        private void InitVmFromVm(ProfileViewModel source)
        {
            TiltsShakenDroppedVm.IsSelected = source.TiltsShakenDroppedVm.IsSelected;
            TiltsShakenDroppedVm.IgnoreIfCharging = source.TiltsShakenDroppedVm.IgnoreIfCharging;
            TiltsShakenDroppedVm.NumberOfRepetitiveAlarms = source.TiltsShakenDroppedVm.NumberOfRepetitiveAlarms;
            TiltsShakenDroppedVm.Sensitivity = source.TiltsShakenDroppedVm.Sensitivity;
            TiltsShakenDroppedVm.Timer = source.TiltsShakenDroppedVm.Timer;

            NoMovementVm.IsSelected = source.NoMovementVm.IsSelected;
            NoMovementVm.IgnoreIfCharging = source.NoMovementVm.IgnoreIfCharging;
            NoMovementVm.NumberOfRepetitiveAlarms = source.NoMovementVm.NumberOfRepetitiveAlarms;
            NoMovementVm.Sensitivity = source.NoMovementVm.Sensitivity;
            NoMovementVm.Timer = source.NoMovementVm.Timer;

            HighSpeedVm.IsSelected = source.HighSpeedVm.IsSelected;
            HighSpeedVm.IgnoreIfCharging = source.HighSpeedVm.IgnoreIfCharging;
            HighSpeedVm.NumberOfRepetitiveAlarms = source.HighSpeedVm.NumberOfRepetitiveAlarms;
            HighSpeedVm.Sensitivity = source.HighSpeedVm.Sensitivity;
            HighSpeedVm.Timer = source.HighSpeedVm.Timer;
            HighSpeedVm.HighSpeed = source.HighSpeedVm.HighSpeed;

            OffLineVm.IsSelected = source.OffLineVm.IsSelected;
            OffLineVm.NumberOfRepetitiveAlarms = source.OffLineVm.NumberOfRepetitiveAlarms;
            OffLineVm.Timer = source.OffLineVm.Timer;

            NoLocationVm.IsSelected = source.NoLocationVm.IsSelected;
            NoLocationVm.IgnoreIfCharging = source.NoLocationVm.IgnoreIfCharging;
            NoLocationVm.NumberOfRepetitiveAlarms = source.NoLocationVm.NumberOfRepetitiveAlarms;
            NoLocationVm.Timer = source.NoLocationVm.Timer;
            NoLocationVm.NoGps = source.NoLocationVm.NoGps;
            NoLocationVm.NoWifiCellularLocation = source.NoLocationVm.NoWifiCellularLocation;

            LowBatteryVm.IsSelected = source.LowBatteryVm.IsSelected;
            LowBatteryVm.IgnoreIfCharging = source.LowBatteryVm.IgnoreIfCharging;
            LowBatteryVm.NumberOfRepetitiveAlarms = source.LowBatteryVm.NumberOfRepetitiveAlarms;
            LowBatteryVm.Timer = source.LowBatteryVm.Timer;
            LowBatteryVm.LowPercentage = source.LowBatteryVm.LowPercentage;

            BatteryHighTemperatureVm.IsSelected = source.BatteryHighTemperatureVm.IsSelected;
            BatteryHighTemperatureVm.Celsius = source.BatteryHighTemperatureVm.Celsius;
            BatteryHighTemperatureVm.IgnoreIfCharging = source.BatteryHighTemperatureVm.IgnoreIfCharging;
            BatteryHighTemperatureVm.NumberOfRepetitiveAlarms = source.BatteryHighTemperatureVm.NumberOfRepetitiveAlarms;
            BatteryHighTemperatureVm.Timer = source.BatteryHighTemperatureVm.Timer;

            NoPttImVm.IsSelected = source.NoPttImVm.IsSelected;
            NoPttImVm.NumberOfRepetitiveAlarms = source.NoPttImVm.NumberOfRepetitiveAlarms;
            NoPttImVm.Timer = source.NoPttImVm.Timer;
            NoPttImVm.MinPttBurstLength = source.NoPttImVm.MinPttBurstLength;

            WrongPinCodeVm.IsSelected = source.WrongPinCodeVm.IsSelected;
            WrongPinCodeVm.Attempts = source.WrongPinCodeVm.Attempts;
            // The null-to-0 rule for the PIN section's NumberOfRepetitiveAlarms matches the
            // mapping from a plain IProfileType.
            WrongPinCodeVm.NumberOfRepetitiveAlarms = source.WrongPinCodeVm.NumberOfRepetitiveAlarms ?? 0;
            WrongPinCodeVm.Timer = source.WrongPinCodeVm.Timer;
            WrongPinCodeVm.PinCode = source.WrongPinCodeVm.PinCode;

            IAmOkButtonVm.IsSelected = source.IAmOkButtonVm.IsSelected;
            IAmOkButtonVm.NumberOfRepetitiveAlarms = source.IAmOkButtonVm.NumberOfRepetitiveAlarms;
            IAmOkButtonVm.Timer = source.IAmOkButtonVm.Timer;

            QrScanVm.IsSelected = source.QrScanVm.IsSelected;
            QrScanVm.Attempts = source.QrScanVm.Attempts;
            QrScanVm.NumberOfRepetitiveAlarms = source.QrScanVm.NumberOfRepetitiveAlarms;
            QrScanVm.Timer = source.QrScanVm?.Timer;
            // The source's values are added one by one to this view model's existing Values list
            // instead of replacing it, so the list object is not shared with the source. Any items
            // the list already holds stay in it.
            source.QrScanVm?.Values.ForEach(QrScanVm.Values.Add);

            NfcScanVm.IsSelected = source.NfcScanVm.IsSelected;
            NfcScanVm.Attempts = source.NfcScanVm.Attempts;
            NfcScanVm.NumberOfRepetitiveAlarms = source.NfcScanVm.NumberOfRepetitiveAlarms;
            NfcScanVm.Timer = source.NfcScanVm.Timer;
            // Appends the source's NFC values to this view model's own list, in the same way as
            // the QR section.
            source.NfcScanVm?.Values.ForEach(NfcScanVm.Values.Add);

            FingerPrintScanVm.IsSelected = source.FingerPrintScanVm.IsSelected;
            FingerPrintScanVm.Attempts = source.FingerPrintScanVm.Attempts;
            FingerPrintScanVm.NumberOfRepetitiveAlarms = source.FingerPrintScanVm.NumberOfRepetitiveAlarms;
            FingerPrintScanVm.Timer = source.FingerPrintScanVm.Timer;
            // Appends the source's fingerprint values to this view model's own list, in the same
            // way as the QR section.
            source.FingerPrintScanVm?.Values.ForEach(FingerPrintScanVm.Values.Add);

            SubscribeOnChange();
        }

        /// <summary>
        /// Resets the base fields first and then every child. It resubscribes last, so the new
        /// subscriptions start from the reset state. The parameterless constructor and the
        /// null-source case both reach this method.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            TiltsShakenDroppedVm.Reset();
            NoMovementVm.Reset();
            HighSpeedVm.Reset();
            OffLineVm.Reset();
            NoLocationVm.Reset();
            LowBatteryVm.Reset();
            BatteryHighTemperatureVm.Reset();
            NoPttImVm.Reset();
            WrongPinCodeVm.Reset();
            IAmOkButtonVm.Reset();
            QrScanVm.Reset();
            NfcScanVm.Reset();
            FingerPrintScanVm.Reset();
            SubscribeOnChange();
        }

        /// <summary>
        /// The previous token is cancelled first so that earlier subscriptions stop. Without that,
        /// each Reset or Update would add another subscription per child, and one child edit would
        /// raise several notifications. Every subscription raises the property name
        /// "SubscribeOnChange" (the nameof of this method), so a listener that wants to know about
        /// any child edit must watch that name.
        /// </summary>
        private void SubscribeOnChange()
        {
            _cts?.Cancel();
            _cts = new CancellationTokenSource();

            // The callback ignores which property of the child changed. Any change at all is
            // reported upward under the single name.
            TiltsShakenDroppedVm
                ?.OnAnyPropertyChanges()
                .Subscribe(_ => RaisePropertyChanged(nameof(SubscribeOnChange)), _cts.Token);

            NoMovementVm
                ?.OnAnyPropertyChanges()
                .Subscribe(_ => RaisePropertyChanged(nameof(SubscribeOnChange)), _cts.Token);

            HighSpeedVm
                ?.OnAnyPropertyChanges()
                .Subscribe(_ => RaisePropertyChanged(nameof(SubscribeOnChange)), _cts.Token);

            OffLineVm
                ?.OnAnyPropertyChanges()
                .Subscribe(_ => RaisePropertyChanged(nameof(SubscribeOnChange)), _cts.Token);

            NoLocationVm
                ?.OnAnyPropertyChanges()
                .Subscribe(_ => RaisePropertyChanged(nameof(SubscribeOnChange)), _cts.Token);

            LowBatteryVm
                ?.OnAnyPropertyChanges()
                .Subscribe(_ => RaisePropertyChanged(nameof(SubscribeOnChange)), _cts.Token);

            BatteryHighTemperatureVm
                ?.OnAnyPropertyChanges()
                .Subscribe(_ => RaisePropertyChanged(nameof(SubscribeOnChange)), _cts.Token);

            NoPttImVm
                ?.OnAnyPropertyChanges()
                .Subscribe(_ => RaisePropertyChanged(nameof(SubscribeOnChange)), _cts.Token);

            WrongPinCodeVm
                ?.OnAnyPropertyChanges()
                .Subscribe(_ => RaisePropertyChanged(nameof(SubscribeOnChange)), _cts.Token);

            IAmOkButtonVm
                ?.OnAnyPropertyChanges()
                .Subscribe(_ => RaisePropertyChanged(nameof(SubscribeOnChange)), _cts.Token);

            QrScanVm
                ?.OnAnyPropertyChanges()
                .Subscribe(_ => RaisePropertyChanged(nameof(SubscribeOnChange)), _cts.Token);

            NfcScanVm
                ?.OnAnyPropertyChanges()
                .Subscribe(_ => RaisePropertyChanged(nameof(SubscribeOnChange)), _cts.Token);

            FingerPrintScanVm
                ?.OnAnyPropertyChanges()
                .Subscribe(_ => RaisePropertyChanged(nameof(SubscribeOnChange)), _cts.Token);
        }

        /// <summary>
        /// Any object that is not a ProfileViewModel goes to the base comparison. Id and Name use
        /// the static Equals, so two nulls count as equal and a null never throws. The nullable
        /// flags use ==, where two nulls are equal and a null never equals a value. Each child pair
        /// is compared with that child's own Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ProfileViewModel other)) return base.Equals(obj);

            return Equals(Id, other.Id) &&
                Equals(Name, other.Name) &&
                OnScreenButton == other.OnScreenButton &&
                EmergencyButtonDoublePress == other.EmergencyButtonDoublePress &&
                AllowManualDeactivation == other.AllowManualDeactivation &&
                PreAlarmTime == other.PreAlarmTime &&
                IsTracking == other.IsTracking &&
                TiltsShakenDroppedVm.Equals(other.TiltsShakenDroppedVm) &&
                NoMovementVm.Equals(other.NoMovementVm) &&
                HighSpeedVm.Equals(other.HighSpeedVm) &&
                OffLineVm.Equals(other.OffLineVm) &&
                NoLocationVm.Equals(other.NoLocationVm) &&
                LowBatteryVm.Equals(other.LowBatteryVm) &&
                BatteryHighTemperatureVm.Equals(other.BatteryHighTemperatureVm) &&
                NoPttImVm.Equals(other.NoPttImVm) &&
                WrongPinCodeVm.Equals(other.WrongPinCodeVm) &&
                IAmOkButtonVm.Equals(other.IAmOkButtonVm) &&
                QrScanVm.Equals(other.QrScanVm) &&
                NfcScanVm.Equals(other.NfcScanVm) &&
                FingerPrintScanVm.Equals(other.FingerPrintScanVm);
        }

        /// <summary>
        /// Only Id, Name and four nullable base fields feed the hash. IsTracking and the children
        /// are left out, which still keeps the rule that equal objects give equal hashes, because
        /// Equals requires all of these fields to match. Each step multiplies the running value by
        /// 397 and XORs in the next field's hash, and a null field adds 0. For example, with Id and
        /// Name both null the result after two steps is still 0.
        /// </summary>
        public override int GetHashCode()
        {
            var result = 0;

            result = (result * 397) ^ (Id != null ? Id.GetHashCode() : 0);
            result = (result * 397) ^ (Name != null ? Name.GetHashCode() : 0);
            result = (result * 397) ^ (OnScreenButton.HasValue ? OnScreenButton.GetHashCode() : 0);
            result = (result * 397) ^ (EmergencyButtonDoublePress.HasValue ? EmergencyButtonDoublePress.GetHashCode() : 0);
            result = (result * 397) ^ (AllowManualDeactivation.HasValue ? AllowManualDeactivation.GetHashCode() : 0);
            result = (result * 397) ^ (PreAlarmTime.HasValue ? PreAlarmTime.GetHashCode() : 0);

            return result;
        }

        /// <summary>
        /// Cancelling the shared token stops every child subscription before the base disposes.
        /// After that, child edits no longer raise notifications on this object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _cts?.Cancel();
            base.Dispose(disposing);
        }
    }
}
