/*
 * Converts lone-worker profile view models into the matching server-side types from
 * Infrastructure.Common.Interfaces.LW, one Translate overload per alarm or check kind. Each
 * overload builds a fresh server object with an object initializer, copying like-named properties
 * one to one, with no validation or conversion of values. The overloads share no state and can be
 * called in any order. The compiler picks the overload from the static type of the argument.
 */
using BusinessModules.LoneWorker.ViewModels;
using BusinessModules.LoneWorker.ViewModels.ProfilePropertiesViewModels;
using Infrastructure.Common.Interfaces.LW;


namespace BusinessModules.LoneWorker.Service
{
    /// <summary>
    /// Any member of a server type that an overload does not assign keeps whatever value that
    /// type's constructor gives it. Every overload reads source without a null check, so a null
    /// argument throws NullReferenceException.
    /// </summary>
    public static class TranslateToServer
    {
        public static NoMovementType Translate(NoMovementViewModel source)
        {
            return new NoMovementType
            {
                IgnoreIfCharging = source.IgnoreIfCharging,
                NumberOfRepetitiveAlarms = source.NumberOfRepetitiveAlarms,
                IsSelected = source.IsSelected,
                Sensitivity = source.Sensitivity,
                Timer = source.Timer
            };
        }
        /// <summary>
        /// Copies the same five properties as the no-movement overload, so the two server types
        /// receive identical settings for identical input.
        /// </summary>
        public static MovementType Translate(MovementViewModel source)     
        {
            return new MovementType
            {
                IgnoreIfCharging = source.IgnoreIfCharging,
                NumberOfRepetitiveAlarms = source.NumberOfRepetitiveAlarms,
                IsSelected = source.IsSelected,
                Sensitivity = source.Sensitivity,
                Timer = source.Timer
            };
        }
        /// <summary>
        /// Adds the HighSpeed threshold to the common charging, repeat, sensitivity, selection and
        /// timer settings.
        /// </summary>
        public static HighSpeedType Translate(HighSpeedViewModel source)      
        {
            return new HighSpeedType
            {
                IgnoreIfCharging = source.IgnoreIfCharging,
                NumberOfRepetitiveAlarms = source.NumberOfRepetitiveAlarms,
                Sensitivity = source.Sensitivity,
                IsSelected = source.IsSelected,
                HighSpeed = source.HighSpeed,
                Timer = source.Timer
            };
        }
        /// <summary>
        /// Copies only the repeat count, selection flag and timer. The server object's
        /// IgnoreIfCharging and Sensitivity, if it has them, keep their constructor values.
        /// </summary>
        public static OffLineType Translate(OffLineViewModel source)    
        {
            return new OffLineType
            {
                NumberOfRepetitiveAlarms = source.NumberOfRepetitiveAlarms,
                IsSelected = source.IsSelected,
                Timer = source.Timer
            };
        }

        /// <summary>
        /// The two location flags, NoWifiCellularLocation and NoGps, are copied independently, so
        /// both, either or neither may be set on the result.
        /// </summary>
        public static NoLocationType Translate(NoLocationViewModel source)    
        {
            return new NoLocationType
            {
                IgnoreIfCharging = source.IgnoreIfCharging,
                NumberOfRepetitiveAlarms = source.NumberOfRepetitiveAlarms,
                IsSelected = source.IsSelected,
                Timer = source.Timer,
                NoWifiCellularLocation = source.NoWifiCellularLocation,
                NoGps = source.NoGps
            };
        }
        /// <summary>
        /// LowPercentage is passed through unchanged, with no range check against 0 to 100.
        /// </summary>
        public static LowBatteryType Translate(LowBatteryViewModel source)    
        {
            return new LowBatteryType
            {
                IgnoreIfCharging = source.IgnoreIfCharging,
                NumberOfRepetitiveAlarms = source.NumberOfRepetitiveAlarms,
                IsSelected = source.IsSelected,
                Timer = source.Timer,
                LowPercentage = source.LowPercentage
            };
        }
        /// <summary>
        /// Celsius is copied as is, with no unit conversion.
        /// </summary>
        public static BatteryHighTemperatureType Translate(BatteryHighTemperatureViewModel source)     
        {
            return new BatteryHighTemperatureType
            {
                IgnoreIfCharging = source.IgnoreIfCharging,
                NumberOfRepetitiveAlarms = source.NumberOfRepetitiveAlarms,
                Timer = source.Timer,
                IsSelected = source.IsSelected,
                Celsius = source.Celsius
            };
        }
        /// <summary>
        /// MinPttBurstLength travels with the timer and repeat count, and neither value is checked
        /// here.
        /// </summary>
        public static NoPttImType Translate(NoPttImViewModel source)       
        {
            return new NoPttImType
            {
                NumberOfRepetitiveAlarms = source.NumberOfRepetitiveAlarms,
                IsSelected = source.IsSelected,
                MinPttBurstLength = source.MinPttBurstLength,
                Timer = source.Timer
            };

        }
        /// <summary>
        /// PinCode is copied as a plain value into the server object together with the allowed
        /// attempt count.
        /// </summary>
        public static WrongPinType Translate(WrongPinViewModel source)     
        {
            return new WrongPinType
            {
                NumberOfRepetitiveAlarms = source.NumberOfRepetitiveAlarms,
                IsSelected = source.IsSelected,
                Timer = source.Timer,
                Attempts = source.Attempts,
                PinCode = source.PinCode
            };
        }
        public static OkButtonType Translate(OkButtonViewModel source)      
        {
            return new OkButtonType
            {
                NumberOfRepetitiveAlarms = source.NumberOfRepetitiveAlarms,
                IsSelected = source.IsSelected,
                Timer = source.Timer
            };
        }

        /// <summary>
        /// Values is copied into a new List, so adding to or removing from one list later does not
        /// change the other. The items themselves are not duplicated by this code. If source.Values
        /// is null, the List constructor throws ArgumentNullException.
        /// </summary>
        public static QrScanType Translate(QrScanViewModel source)    
        {
            return new QrScanType
            {
                NumberOfRepetitiveAlarms = source.NumberOfRepetitiveAlarms,
                Timer = source.Timer,
                IsSelected = source.IsSelected,
                Attempts = source.Attempts,
                Values = new System.Collections.Generic.List<QrDetailOutPair>(source.Values)
            };



        }

        /// <summary>
        /// Copies the Values list the same way as the QR overload: the collection is new, its items
        /// are shared, and a null Values throws.
        /// </summary>
        public static NfcScanType Translate(NfcScanViewModel source)        
        {
            return new NfcScanType
            {
                NumberOfRepetitiveAlarms = source.NumberOfRepetitiveAlarms,
                Timer = source.Timer,
                Attempts = source.Attempts,
                IsSelected = source.IsSelected,
                Values = new System.Collections.Generic.List<NfcDetailOutputPair>(source.Values)
            };

        }
        /// <summary>
        /// Copies the Values list the same way as the QR and NFC overloads.
        /// </summary>
        public static FingerPrintScanType Translate(FingerPrintScanViewModel source)       
        {
            return new FingerPrintScanType
            {
                NumberOfRepetitiveAlarms = source.NumberOfRepetitiveAlarms,
                Timer = source.Timer,
                Attempts = source.Attempts,
                IsSelected = source.IsSelected,
                Values = new System.Collections.Generic.List<FingerPrintDetailOutputPair>(source.Values)
            };
        }

    }

}
