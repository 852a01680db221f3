/*
 * Stored profile details: counts, toggles, volume levels, paths, server and credential strings,
 * sort and map settings, and device volume levels. All of it raises PropertyChanged, so bound
 * views can follow changes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using Infrastructure.Common.Enums;
using Telerik.Windows.Data;

namespace Infrastructure.Common.Interfaces.Authentication
{
    public interface IUserProfileStoredDetails : INotifyPropertyChanged
    {
        int Id { get; set; }
        int SOSRepeatCount { get; set; }
        int RTTSoundRepeatCount { get; set; }
        int IncomingCallRepeatTime { get; set; }
        int ChatSoundRepeatCount { get; set; }
        int LastTabIndex { get; set; }
        int LiveMapSamePosition { get; set; }
        int MapZoomLevelOnFocusContact { get; set; }
        int GPSDataSendingRate { get; set; }
        int GPSUserSubscribtionExpiration { get; set; }
        int NewSosCountdownTime { get; set; }
        int TrackingIconWidth { get; set; }
        int MaxAccuracyRadius { get; set; }
        bool RememberPassword { get; set; }
        bool StaySignedIn { get; set; }
        /// <summary>
        /// AllDataEntered has no setter, so implementers work it out from other values rather than
        /// store it.
        /// </summary>
        bool AllDataEntered { get; }
        bool DefaultIsRecording { get; set; }
        bool IsAlwaysDefaultOutputDevice { get; set; }
        bool AutoAcceptCalls { get; set; }
        bool CallDndUsers { get; set; }
        bool ShowMuteAll { get; set; }
        bool AllowTalkerRejectionRegardlessPriority { get; set; }
        bool AllowAmbientListeningIfHasRole { get; set; }
        bool AllowOrganizationBroadcastIfHasRole { get; set; }
        bool AllowGroupsBroadcastIfHasRole { get; set; }
        bool CanWfm { get; set; }
        bool ShowSelectedTalkerName { get; set; }
        bool ShowFencesLine { get; set; }
        bool ShowFencesList { get; set; }
        bool LiveMapShowOfflineUsers { get; set; }
        /// <summary>
        /// This is a nullable bool, so null is a third state separate from false; readers must
        /// handle all three.
        /// </summary>
        bool? IsCheckCertificate { get; set; }
        bool AllowSendNewSos { get; set; }
        bool UseCountdownForNewSos { get; set; }
        bool IsLayoutStoredWithMapSection { get; set; }
        bool IgnoreLowAccuracy { get; set; }
        bool IgnoreWifiOrCell { get; set; }
        bool ExpandClusterWhenUserCentered { get; set; }
        bool IsStickyPttExternal { get; set; }
        bool IsStickyPttMouse { get; set; }
        double RTTVolumeLevel { get; set; }
        double IncomingCallRingVolume { get; set; }
        double SOSAlertsVolume { get; set; }
        double ChatVolume { get; set; }
        double PttPressVolume { get; set; }
        double PttReleaseVolume { get; set; }
        double PttPressVolumeByOther { get; set; }
        double PttReleaseVolumeByOther { get; set; }
        double LiveMapZoomLevel { get; set; }
        double HistoryMapZoomLevel { get; set; }
        string UserSipName { get; set; }
        string Password { get; set; }
        string Server { get; set; }
        /// <summary>
        /// Obsolete without the error flag, so callers that use it still build but get a warning.
        /// </summary>
        [Obsolete]
        string GpsServer { get; set; }
        [Obsolete]
        string SosServer { get; set; }
        string DockingLayout { get; set; }
        string LogDirectoryPath { get; set; }
        string RecordedDirectoryPath { get; set; }
        string PttPressedSoundPath { get; set; }
        string PttRelesedSoundPath { get; set; }
        string PttInPressedSoundPath { get; set; }
        string PttInRelesedSoundPath { get; set; }
        string ContactListSelectedFilter { get; set; }
        string BingMapKey { get; set; }
        string KmlImportInitialDirectory { get; set; }
        ContactListOrder ContactListOrderName { get; set; }
        RecordingOrder RecordingSortOrder { get; set; }
        LogLevel LogLevel { get; set; }
        MapMarkerMode MapMarkerMode { get; set; }
        ShortDatePatterns ShortDatePattern { get; set; }
        /// <summary>
        /// Telerik map Location values for the live and history map centers, each kept next to its
        /// own zoom level.
        /// </summary>
        Telerik.Windows.Controls.Map.Location LiveMapCenter { get; set; }
        Telerik.Windows.Controls.Map.Location HistoryMapCenter { get; set; }
        /// <summary>
        /// A settable list of ulong ids. Replacing the list and changing it in place are both
        /// possible.
        /// </summary>
        List<ulong> DefaultRadioList { get; set; }
        Site Site { get; set; }
        /// <summary>
        /// Volumes keyed by a device name string. ConcurrentDictionary lets several threads read
        /// and update entries without an outside lock.
        /// </summary>
        ConcurrentDictionary<string, double> OutputDeviceVolumeDictionary { get; set; }
        MapProvider MapProvider { get; set; }
    }
    /// <summary>
    /// Hover is 0, so an unset marker mode reads as Hover.
    /// </summary>
    public enum MapMarkerMode
    {
        Hover,
        Permanent
    }
    /// <summary>
    /// Big is an alias of Large and shares its value 1.
    /// </summary>
    public enum TrackingIconSize
    {
        Small,
        Large,
        Big = Large
    }
}
