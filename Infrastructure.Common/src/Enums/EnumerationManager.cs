/*
 * Turns enum values into text for display. GetValues lists the values of an enum type, hides
 * members marked Browsable(false) and puts a member's DescriptionAttribute text in place of the
 * value where one is present. IxnenixString maps values of the privilege and count enums it knows
 * to a localized label, fixed text or a number, and falls back to ToString for any other enum.
 * EnumToIxnenixStringConverter exposes IxnenixString to WPF bindings in one direction only. The
 * three share no state. GetValues reads attributes and IxnenixString reads none, so the two can
 * give different text for the same value.
 */
using System;
using System.Linq;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Data;
using Infrastructure.Common.Constants;

namespace Infrastructure.Common.Enums
{
    /// <summary>
    /// Holds only the static GetValues, so it is called on the type and never needs an instance.
    /// </summary>
    public class EnumerationManager
    {
        /// <summary>
        /// Returns one entry per value of the enum, in the order Enum.GetValues gives them.
        /// That order is sorted by underlying value, not by declaration. An entry is the first
        /// DescriptionAttribute text if the member has one, or else the boxed enum value itself, so
        /// the array can mix strings and enum values. A type that is not an enum makes
        /// Enum.GetValues throw ArgumentException. An enum with no members gives an empty array.
        /// </summary>
        public static Array GetValues(Type enumeration)
        {
            // Throws here for a null or non-enum type, before anything is collected.
            var enumValues = Enum.GetValues(enumeration);
            // An ArrayList is used because entries are either strings or boxed enum values, and no
            // single element type fits both.
            var descriptions = new ArrayList();
            // Two names that share one value map back to the same name through ToString, so each
            // value is taken once.
            foreach (Enum enumValue in enumValues.Cast<Enum>().Distinct())
            {
                // The field is looked up by the name ToString yields. For a value shared by
                // several names, only that one name's attributes are read.
                var memInfo = enumeration.GetField(enumValue.ToString());
                // A value whose text names no field is dropped from the result rather than added
                // bare.
                if (memInfo != null)
                {
                    var attributes = memInfo.GetCustomAttributes(typeof(BrowsableAttribute), true) as BrowsableAttribute[];
                    // Only the first BrowsableAttribute counts. Browsable(false) removes the value
                    // from the list entirely, so the array can be shorter than the distinct
                    // values. Browsable(true), or no attribute, keeps it.
                    if (attributes != null && attributes.Length > 0 && !attributes[0].Browsable)
                    {
                        continue;
                    }

                    var nameAttributes = memInfo.GetCustomAttributes(typeof(DescriptionAttribute), true) as DescriptionAttribute[];
                    // The null-conditional makes a null array compare as false, so that case falls
                    // through to adding the bare value.
                    if (nameAttributes?.Length > 0)
                    {
                        // Any description text is used as is, even an empty one.
                        // EnumToIxnenixStringConverter turns a string like this into an empty
                        // string, because it only converts Enum values.
                        descriptions.Add(nameAttributes[0].Description);
                        continue;
                    }
                    // The boxed value, not its name, is stored, so a consumer still gets the enum
                    // type and can format it.
                    descriptions.Add(enumValue);
                }
            }
            // ToArray on an ArrayList yields an object array, which is returned typed as Array.
            return descriptions.ToArray();
        }
    }

    /// <summary>
    /// Extension methods on Enum, so any enum value can call IxnenixString directly.
    /// </summary>
    public static class PrivilegeEnumExtention
    {
        /// <summary>
        /// Picks the text by the runtime type of e, then by its value within that type. For
        /// example, DeviceMaxPrivateGroupSizePrivilege._20 gives "20", and a FencesLimitCount that
        /// is not DefaultFences gives its underlying integer as text.
        /// </summary>
        public static string IxnenixString(this Enum e)
        {
            // Each case tests a different enum type, so a value matches at most one case, and
            // reordering the cases does not change the result. A null e matches no type pattern
            // and reaches default, where e.ToString() throws NullReferenceException.
            switch (e)
            {
                case DeviceHardPttButtonPrivilege temp:
                    switch (temp)
                    {
                        case DeviceHardPttButtonPrivilege.VolumeUp:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceHardPttButtonPrivilegeVolumeUp_Lbl");
                        case DeviceHardPttButtonPrivilege.VolumeDown:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceHardPttButtonPrivilegeVolumeDown_Lbl");
                        case DeviceHardPttButtonPrivilege.CameraKey:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceHardPttButtonPrivilegeCameraKey_Lbl");
                        // The fallback for an unlisted value differs by type: "None_Lbl" here, an
                        // empty string for most types below, and for a few types the same text as
                        // one listed member. An empty result therefore means an unlisted value
                        // only for the types that return string.Empty.
                        default:
                            return Localization.LocalizeMarkupExtension.Localize<string>("None_Lbl");
                    }

                // DeviceBroadcastPrivilege.Groups reuses the general "Groups_Lbl" key rather than
                // one named after this type.
                case DeviceBroadcastPrivilege temp:
                    switch (temp)
                    {
                        case DeviceBroadcastPrivilege.Organization:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceBroadcastPrivilegeOrganization_Lbl");
                        case DeviceBroadcastPrivilege.Groups:
                            return Localization.LocalizeMarkupExtension.Localize<string>("Groups_Lbl");
                        case DeviceBroadcastPrivilege.Total:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceBroadcastPrivilegeTotal_Lbl");
                        default:
                            return Localization.LocalizeMarkupExtension.Localize<string>("None_Lbl");
                    }

                // These are fixed digit strings that are not passed through Localize. Every
                // unlisted value shows as "0".
                case DeviceMaxPrivateGroupSizePrivilege temp:
                    switch (temp)
                    {
                        case DeviceMaxPrivateGroupSizePrivilege._5:
                            return "5";
                        case DeviceMaxPrivateGroupSizePrivilege._10:
                            return "10";
                        case DeviceMaxPrivateGroupSizePrivilege._20:
                            return "20";
                        case DeviceMaxPrivateGroupSizePrivilege._50:
                            return "50";
                        default:
                            return "0";
                    }

                // The text is fixed English, not localized. An unlisted value shows as "Narrow
                // Bandwidth" and cannot be told apart from NarrowBw.
                case AudioCodecPrivilege temp:
                    switch (temp)
                    {
                        case AudioCodecPrivilege.NarrowBw:
                            return "Narrow Bandwidth";
                        case AudioCodecPrivilege.WideBw:
                            return "Wide Bandwidth";
                        case AudioCodecPrivilege.WideBw1:
                            return "Wide Bandwidth 1";
                        case AudioCodecPrivilege.WideBw2:
                            return "Wide Bandwidth 2";
                        default:
                            return "Narrow Bandwidth";
                    }

                // Only Yes maps to "Yes_Lbl". Every other value of this type, whatever its number,
                // maps to "No_Lbl".
                case DeviceSoftPttButtonPrivilege temp:
                    switch (temp)
                    {
                        case DeviceSoftPttButtonPrivilege.Yes:
                            return Localization.LocalizeMarkupExtension.Localize<string>("Yes_Lbl");
                        default:
                            return Localization.LocalizeMarkupExtension.Localize<string>("No_Lbl");
                    }

                // From here on, most types return string.Empty for a value they do not list.
                case DeviceIMCapabilityPrivilege temp:
                    switch (temp)
                    {
                        case DeviceIMCapabilityPrivilege.NoIm:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceIMCapabilityPrivilegeNoIm_Lbl");
                        case DeviceIMCapabilityPrivilege.OneToOne:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceIMCapabilityPrivilegeOneToOne_Lbl");
                        case DeviceIMCapabilityPrivilege.Radio:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceIMCapabilityPrivilegeRadio_Lbl");
                        case DeviceIMCapabilityPrivilege.RadioAndOneToOne:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceIMCapabilityPrivilegeRadioAndOneToOne_Lbl");
                        default:
                            return string.Empty;
                    }

                case DevicePttGsmPriorityPrivlege temp:
                    switch (temp)
                    {
                        case DevicePttGsmPriorityPrivlege.PttPriority:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DevicePttGsmPriorityPrivlegePttPriority_Lbl");
                        case DevicePttGsmPriorityPrivlege.GsmPriority:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DevicePttGsmPriorityPrivlegeGsmPriority_Lbl");
                        default:
                            return string.Empty;
                    }

                case DevicePresencePrivilege temp:
                    switch (temp)
                    {
                        case DevicePresencePrivilege.CantChange:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DevicePresencePrivilegeCantChange_Lbl");
                        case DevicePresencePrivilege.ChangeToPageMe:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DevicePresencePrivilegeChangeToPageMe_Lbl");
                        default:
                            return string.Empty;
                    }

                case DeviceLogOffAndExitPrivilege temp:
                    switch (temp)
                    {
                        case DeviceLogOffAndExitPrivilege.None:
                            return Localization.LocalizeMarkupExtension.Localize<string>("None_Lbl");
                        case DeviceLogOffAndExitPrivilege.LogOff:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceLogOffAndExitPrivilegeLogOff_Lbl");
                        case DeviceLogOffAndExitPrivilege.LogOffAndExit:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceLogOffAndExitPrivilegeLogOffAndExit_Lbl");
                        default:
                            return string.Empty;
                    }

                case DeviceEmergencyToneDurationPrivilege temp:
                    switch (temp)
                    {
                        case DeviceEmergencyToneDurationPrivilege.TenSeconds:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceEmergencyToneDurationPrivilege10Sec_Lbl");

                        case DeviceEmergencyToneDurationPrivilege.ThreeSeconds:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceEmergencyToneDurationPrivilege3Sec_Lbl");
                        default:
                            return string.Empty;
                    }
                case DeviceSendEmergencyAlertPrivilege temp:
                    switch (temp)
                    {
                        case DeviceSendEmergencyAlertPrivilege.LongPress:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceSendEmergencyAlertPrivilegeLongPress_Lbl");
                        case DeviceSendEmergencyAlertPrivilege.ShortPress:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceSendEmergencyAlertPrivilegeShortPress_Lbl");
                        default:
                            return string.Empty;
                    }
                // The default branch gives the same label as RecordingOptions.Default, so an
                // unlisted value reads as Default.
                case IprsHandler.RecordingOptions temp:
                    switch (temp)
                    {
                        case IprsHandler.RecordingOptions.Default:
                            return Localization.LocalizeMarkupExtension.Localize<string>("RecordingsPrivilegeDefaultRecordingOptions_Lbl");
                        case IprsHandler.RecordingOptions.AlwaysRecord:
                            return Localization.LocalizeMarkupExtension.Localize<string>("RecordingsPrivilegeAlwaysRecordingOptions_Lbl");
                        case IprsHandler.RecordingOptions.NeverRecord:
                            return Localization.LocalizeMarkupExtension.Localize<string>("RecordingsPrivilegeNeverRecordingOptions_Lbl");
                        default:
                            return Localization.LocalizeMarkupExtension.Localize<string>("RecordingsPrivilegeDefaultRecordingOptions_Lbl");
                    }
                case DeviceSessionToRepeatPrivilege temp:
                    switch (temp)
                    {
                        case DeviceSessionToRepeatPrivilege.LastDefaultChannel:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceSessionToRepeatPrivilegeLastDefaultChannel_Lbl");
                        case DeviceSessionToRepeatPrivilege.LastIncoming:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceSessionToRepeatPrivilegeLastIncoming_Lbl");
                        case DeviceSessionToRepeatPrivilege.LastOutgoing:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceSessionToRepeatPrivilegeLastOutgoing_Lbl");
                        case DeviceSessionToRepeatPrivilege.LastAnyCall:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceSessionToRepeatPrivilegeLastAnyCall_Lbl");
                        case DeviceSessionToRepeatPrivilege.NoneOrUserDefined:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceSessionToRepeatPrivilegeNoneOrUserDefined_Lbl");
                        default:
                            return string.Empty;
                    }
                case DeviceManDownGraceTimePrivilege temp:
                    switch (temp)
                    {
                        case DeviceManDownGraceTimePrivilege.Seconds15:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceManDownGraceTimePrivilege15Seconds_Lbl");
                        case DeviceManDownGraceTimePrivilege.Seconds30:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceManDownGraceTimePrivilege30Seconds_Lbl");
                        case DeviceManDownGraceTimePrivilege.Seconds45:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceManDownGraceTimePrivilege45Seconds_Lbl");
                        case DeviceManDownGraceTimePrivilege.Seconds60:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceManDownGraceTimePrivilege60Seconds_Lbl");
                        default:
                            return string.Empty;
                    }
                case DeviceImBroadcastPrivilege temp:
                    switch (temp)
                    {
                        case DeviceImBroadcastPrivilege.None:
                            return Localization.LocalizeMarkupExtension.Localize<string>("None_Lbl");
                        case DeviceImBroadcastPrivilege.OwnOrganization:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceImBroadcastPrivilegeOwnOrganization_Lbl");
                        case DeviceImBroadcastPrivilege.AffiliatedOrganization:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceImBroadcastPrivilegeAffiliatedOrganization_Lbl");
                        case DeviceImBroadcastPrivilege.Total:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceImBroadcastPrivilegeTotal_Lbl");
                        default:
                            return string.Empty;
                    }
                case DeviceFcmPrivilege temp:
                    switch (temp)
                    {
                        case DeviceFcmPrivilege.Autodetection:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceFcmPrivilegeAutodetection_Lbl");
                        case DeviceFcmPrivilege.Fcm:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceFcmPrivilegeFcm_Lbl");
                        case DeviceFcmPrivilege.MtWaker:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceFcmPrivilegeMtWaker_Lbl");
                        default:
                            return string.Empty;
                    }
                case DeviceJitterPrivilege temp:
                    switch (temp)
                    {
                        case DeviceJitterPrivilege.Low:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceJitterPrivilegeLow_Lbl");
                        case DeviceJitterPrivilege.Medium:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceJitterPrivilegeMedium_Lbl");
                        case DeviceJitterPrivilege.High:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceJitterPrivilegeHigh_Lbl");
                        case DeviceJitterPrivilege.SuperHigh:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceJitterPrivilegeSuperHigh_Lbl");
                        default:
                            return string.Empty;
                    }

                case DeviceManDownSensitivityPrivilege temp:
                    switch (temp)
                    {
                        case DeviceManDownSensitivityPrivilege.Default:
                            // DeviceManDownSensitivityPrivilege.Default uses the shared
                            // "Default_Lbl" key, not a key named after this type.
                            return Localization.LocalizeMarkupExtension.Localize<string>("Default_Lbl");
                        case DeviceManDownSensitivityPrivilege.Low:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceManDownSensitivityPrivilegeLow_Lbl");
                        case DeviceManDownSensitivityPrivilege.High:
                            return Localization.LocalizeMarkupExtension.Localize<string>("DeviceManDownSensitivityPrivilegeHigh_Lbl");
                        default:
                            return string.Empty;
                    }

                case DeviceCarModePrivilege temp:
                    switch (temp)
                    {
                        case DeviceCarModePrivilege.Auto:
                            return Localization.LocalizeMarkupExtension.Localize<string>("CarModePrivilegeAuto_Lbl");
                        case DeviceCarModePrivilege.Force:
                            return Localization.LocalizeMarkupExtension.Localize<string>("CarModePrivilegeForce_Lbl");
                        case DeviceCarModePrivilege.None:
                            return Localization.LocalizeMarkupExtension.Localize<string>("None_Lbl");
                        default:
                            return string.Empty;
                    }
                case DeviceImsiPrivilege temp:
                    switch (temp)
                    {
                        case DeviceImsiPrivilege.Autodetection:
                            return Localization.LocalizeMarkupExtension.Localize<string>("ImsiPrivilegeAutodetection_Lbl");
                        case DeviceImsiPrivilege.Imsi1:
                            return Localization.LocalizeMarkupExtension.Localize<string>("ImsiPrivilegeImsi1_Lbl");
                        case DeviceImsiPrivilege.Imsi2:
                            return Localization.LocalizeMarkupExtension.Localize<string>("ImsiPrivilegeImsi2_Lbl");
                        default:
                            return string.Empty;
                    }
                // These three types show the underlying number instead of a label. For example, a
                // member whose value is 3 gives "3" whatever its name.
                case UserPriorityInSession temp:
                    return ((int)temp).ToString();
                case RadioSessionsCount temp:
                    return ((int)temp).ToString();
                case SpeakerBoostCount temp:
                    return ((int)temp).ToString();
                // Every FencesLimitCount value except DefaultFences is shown as its underlying
                // integer.
                case FencesLimitCount temp:
                    if (temp != FencesLimitCount.DefaultFences)
                    {
                        return ((int)temp).ToString();
                    }
                    // DefaultFences is shown as DefaultValues.FencesLimit, so the displayed number
                    // follows that constant and not the enum member's own value.
                    return DefaultValues.FencesLimit.ToString();
                // Enum types not listed above show their member name, or the number when the value
                // has no name.
                default:
                    return e.ToString();
            }
        }
    }

    /// <summary>
    /// A WPF IValueConverter that turns a bound enum into the IxnenixString text.
    /// </summary>
    public class EnumToIxnenixStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The pattern both tests and binds enumValue. Null and any non-enum value, including
            // description strings from GetValues, give an empty string.
            if (!(value is Enum enumValue))
            {
                return string.Empty;
            }

            // targetType, parameter and culture are not used. The text depends only on the value
            // and on what Localize returns.
            return PrivilegeEnumExtention.IxnenixString(enumValue);
        }

        /// <summary>
        /// Conversion back is not supported. A call logs an error through LoggerHelper and returns
        /// null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Helpers.LoggerHelper.Error("unexpected call", "ConvertBack");
            return null;
        }
    }
}
