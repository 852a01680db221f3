/*
 * Keeps one shared PropertyChangedEventArgs for each notifiable UI property, each built once
 * before the class is first used and held in a static read-only field. Code that raises
 * INotifyPropertyChanged.PropertyChanged can pass one of these instead of building new event
 * arguments on every change. Each instance carries only its property name, which listeners such as
 * data bindings compare against the property they watch. No field depends on another, so the class
 * holds no state beyond these names.
 */
using System.ComponentModel;

namespace MDC2000
{
    /// <summary>
    /// Being static, the class cannot be instantiated, and internal keeps its fields inside this
    /// assembly. Fields sit in case-insensitive alphabetical order, which has no effect on
    /// behaviour.
    /// </summary>
    internal static class AppUiStringProperties
    {        
        /// <summary>
        /// Each field name matches its string, but only the string matters, because listeners read
        /// PropertyName and never see the field name. Raising PropertyChanged(this, AllowModify)
        /// makes a binding on a property called AllowModify re-read its getter, while a typo in the
        /// string would leave that binding stale without any error.
        /// </summary>
        internal static readonly PropertyChangedEventArgs AllowModify = new PropertyChangedEventArgs("AllowModify");
        /// <summary>
        /// Entries ending in Command still name an ordinary property; a listener re-reads that
        /// property, so raising it after assigning a new command object lets bound controls pick up
        /// the replacement.
        /// </summary>
        internal static readonly PropertyChangedEventArgs ApplyGpsRateCommand = new PropertyChangedEventArgs("ApplyGpsRateCommand");
        internal static readonly PropertyChangedEventArgs ApplyGpsRateExpirationCommand = new PropertyChangedEventArgs("ApplyGpsRateExpirationCommand");
        internal static readonly PropertyChangedEventArgs AutoAcceptCalls = new PropertyChangedEventArgs("AutoAcceptCalls");
        internal static readonly PropertyChangedEventArgs BackgroundUrl = new PropertyChangedEventArgs("BackgroundUrl");
        /// <summary>
        /// CanWfm, HasLW, LwProxyService and WfmProxyService likewise hold just a name string,
        /// which must equal the raising property's name with the same casing.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CanWfm = new PropertyChangedEventArgs("CanWfm");
        internal static readonly PropertyChangedEventArgs ChangeBingMapKeyCommand = new PropertyChangedEventArgs("ChangeBingMapKeyCommand");
        internal static readonly PropertyChangedEventArgs ChangeMapProviderCommand = new PropertyChangedEventArgs("ChangeMapProviderCommand");
        internal static readonly PropertyChangedEventArgs ChangePttSoundCommand = new PropertyChangedEventArgs("ChangePttSoundCommand");
        internal static readonly PropertyChangedEventArgs ChatHidden = new PropertyChangedEventArgs("ChatHidden");
        internal static readonly PropertyChangedEventArgs ChatPanel = new PropertyChangedEventArgs("ChatPanel");
        /// <summary>
        /// ChatVolume, IncomingCallRingVolume, RttVolume and SosAlertsVolume each get their own
        /// instance, so a change to one volume refreshes only the bindings watching that name.
        /// </summary>
        internal static readonly PropertyChangedEventArgs ChatVolume = new PropertyChangedEventArgs("ChatVolume");
        internal static readonly PropertyChangedEventArgs CloseWindowCommand = new PropertyChangedEventArgs("CloseWindowCommand");
        internal static readonly PropertyChangedEventArgs CompanyName = new PropertyChangedEventArgs("CompanyName");
        internal static readonly PropertyChangedEventArgs CreationTime = new PropertyChangedEventArgs("CreationTime");
        internal static readonly PropertyChangedEventArgs CryptoKeysVersion = new PropertyChangedEventArgs("CryptoKeysVersion");
        /// <summary>
        /// Sharing one instance across every raise works because PropertyChangedEventArgs exposes
        /// PropertyName without a setter, so no caller can alter the name a later raise will
        /// report.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CurrentLogDirectory = new PropertyChangedEventArgs("CurrentLogDirectory");
        internal static readonly PropertyChangedEventArgs CurrentLogLevel = new PropertyChangedEventArgs("CurrentLogLevel");
        internal static readonly PropertyChangedEventArgs CurrentPtxRecordedDirectory = new PropertyChangedEventArgs("CurrentPtxRecordedDirectory");
        internal static readonly PropertyChangedEventArgs CurrentShortDatePattern = new PropertyChangedEventArgs("CurrentShortDatePattern");
        internal static readonly PropertyChangedEventArgs CurrentTheme = new PropertyChangedEventArgs("CurrentTheme");
        /// <summary>
        /// None of these strings is null or empty; by the INotifyPropertyChanged convention such a
        /// name would mean every property changed, so each entry here targets exactly one property.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DefaultIsRecordChangedCommand = new PropertyChangedEventArgs("DefaultIsRecordChangedCommand");
        internal static readonly PropertyChangedEventArgs DispatcherInfo = new PropertyChangedEventArgs("DispatcherInfo");
        internal static readonly PropertyChangedEventArgs DispatchInfo = new PropertyChangedEventArgs("DispatchInfo");
        internal static readonly PropertyChangedEventArgs FileBrowseCommand = new PropertyChangedEventArgs("FileBrowseCommand");
        /// <summary>
        /// GpsRate and GpsRateExpiration are separate from their Temp and IsTemp counterparts
        /// further down; a view model that changes several of them must raise each name separately,
        /// since one instance names one property.
        /// </summary>
        internal static readonly PropertyChangedEventArgs GpsRate = new PropertyChangedEventArgs("GpsRate");
        internal static readonly PropertyChangedEventArgs GpsRateExpiration = new PropertyChangedEventArgs("GpsRateExpiration");
        internal static readonly PropertyChangedEventArgs GroupIntoCommand = new PropertyChangedEventArgs("GroupIntoCommand");
        internal static readonly PropertyChangedEventArgs HasLW = new PropertyChangedEventArgs("HasLW");
        internal static readonly PropertyChangedEventArgs IconUrl = new PropertyChangedEventArgs("IconUrl");
        internal static readonly PropertyChangedEventArgs IncomingCallRingVolume = new PropertyChangedEventArgs("IncomingCallRingVolume");
        internal static readonly PropertyChangedEventArgs IsAlwaysDefaultOutputDeviceChangedCommand = new PropertyChangedEventArgs("IsAlwaysDefaultOutputDeviceChangedCommand");
        internal static readonly PropertyChangedEventArgs IsTempGpsRateExpirationShown = new PropertyChangedEventArgs("IsTempGpsRateExpirationShown");
        internal static readonly PropertyChangedEventArgs IsTempGpsRateShown = new PropertyChangedEventArgs("IsTempGpsRateShown");
        /// <summary>
        /// License and LicenseName, like Role and RoleName, are distinct strings; a binding on
        /// LicenseName is not refreshed by a raise for License.
        /// </summary>
        internal static readonly PropertyChangedEventArgs License = new PropertyChangedEventArgs("License");
        internal static readonly PropertyChangedEventArgs LicenseName = new PropertyChangedEventArgs("LicenseName");
        internal static readonly PropertyChangedEventArgs LoadedCommand = new PropertyChangedEventArgs("LoadedCommand");
        internal static readonly PropertyChangedEventArgs LogOutCommand = new PropertyChangedEventArgs("LogOutCommand");
        internal static readonly PropertyChangedEventArgs LwProxyService = new PropertyChangedEventArgs("LwProxyService");
        internal static readonly PropertyChangedEventArgs MapMarkerMode = new PropertyChangedEventArgs("MapMarkerMode");
        internal static readonly PropertyChangedEventArgs Opacity = new PropertyChangedEventArgs("Opacity");
        internal static readonly PropertyChangedEventArgs OrganizationDomainName = new PropertyChangedEventArgs("OrganizationDomainName");
        internal static readonly PropertyChangedEventArgs OrganizationName = new PropertyChangedEventArgs("OrganizationName");
        internal static readonly PropertyChangedEventArgs PgContextMenuViewModel = new PropertyChangedEventArgs("PgContextMenuViewModel");
        internal static readonly PropertyChangedEventArgs PtxRecordedFilesBrowseCommand = new PropertyChangedEventArgs("PtxRecordedFilesBrowseCommand");
        internal static readonly PropertyChangedEventArgs RecordingIsChecked = new PropertyChangedEventArgs("RecordingIsChecked");
        internal static readonly PropertyChangedEventArgs Role = new PropertyChangedEventArgs("Role");
        internal static readonly PropertyChangedEventArgs RoleName = new PropertyChangedEventArgs("RoleName");
        internal static readonly PropertyChangedEventArgs RttVolume = new PropertyChangedEventArgs("RttVolume");
        internal static readonly PropertyChangedEventArgs SelectedIndex = new PropertyChangedEventArgs("SelectedIndex");
        /// <summary>
        /// The seven ShellRibbon entries each name one header property; raising one prompts a
        /// binding on that property to read its current value again, so a header can follow a
        /// change made while the window is open.
        /// </summary>
        internal static readonly PropertyChangedEventArgs ShellRibbonPaneEmergencyHdr = new PropertyChangedEventArgs("ShellRibbonPaneEmergencyHdr");
        internal static readonly PropertyChangedEventArgs ShellRibbonPaneGroupsAndContactsHdr = new PropertyChangedEventArgs("ShellRibbonPaneGroupsAndContactsHdr");
        internal static readonly PropertyChangedEventArgs ShellRibbonPaneMapSectionHdr = new PropertyChangedEventArgs("ShellRibbonPaneMapSectionHdr");
        internal static readonly PropertyChangedEventArgs ShellRibbonPaneRequestsToTalkHdr = new PropertyChangedEventArgs("ShellRibbonPaneRequestsToTalkHdr");
        internal static readonly PropertyChangedEventArgs ShellRibbonPaneSelectedOtherTalkerHdr = new PropertyChangedEventArgs("ShellRibbonPaneSelectedOtherTalkerHdr");
        internal static readonly PropertyChangedEventArgs ShellRibbonPaneWorkspaceHdr = new PropertyChangedEventArgs("ShellRibbonPaneWorkspaceHdr");
        internal static readonly PropertyChangedEventArgs ShellRibbonTabInstantMessagesHdr = new PropertyChangedEventArgs("ShellRibbonTabInstantMessagesHdr");
        internal static readonly PropertyChangedEventArgs ShowInfoCommand = new PropertyChangedEventArgs("ShowInfoCommand");
        internal static readonly PropertyChangedEventArgs ShowManageMainWindowCommand = new PropertyChangedEventArgs("ShowManageMainWindowCommand");
        internal static readonly PropertyChangedEventArgs ShowSettingsCommand = new PropertyChangedEventArgs("ShowSettingsCommand");
        internal static readonly PropertyChangedEventArgs SosAlertsVolume = new PropertyChangedEventArgs("SosAlertsVolume");
        internal static readonly PropertyChangedEventArgs SplashUrl = new PropertyChangedEventArgs("SplashUrl");
        internal static readonly PropertyChangedEventArgs StartAdHoCommand = new PropertyChangedEventArgs("StartAdHoCommand");
        internal static readonly PropertyChangedEventArgs StartChatCommand = new PropertyChangedEventArgs("StartChatCommand");
        internal static readonly PropertyChangedEventArgs StoreCommand = new PropertyChangedEventArgs("StoreCommand");
        internal static readonly PropertyChangedEventArgs TempGpsRate = new PropertyChangedEventArgs("TempGpsRate");
        internal static readonly PropertyChangedEventArgs TempGpsRateExpiration = new PropertyChangedEventArgs("TempGpsRateExpiration");
        internal static readonly PropertyChangedEventArgs TrackingIconSize = new PropertyChangedEventArgs("TrackingIconSize");
        internal static readonly PropertyChangedEventArgs Version = new PropertyChangedEventArgs("Version");
        /// <summary>
        /// A new entry follows the same pattern: one static read-only instance whose string equals
        /// the exposed property name.
        /// </summary>
        internal static readonly PropertyChangedEventArgs WfmProxyService = new PropertyChangedEventArgs("WfmProxyService");
    }
}
