/*
 * Holds one shared PropertyChangedEventArgs per property name, so code that raises change
 * notifications can pass a ready-made instance instead of allocating a new one on each raise. Each
 * field is static readonly and is created once, when the class is first used. Every field carries
 * a property name equal to its own field name. The class has no methods or other state; it only
 * supplies arguments to whatever raises PropertyChanged. Entries are kept in case-insensitive
 * alphabetical order of their names.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
 
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
static class PropertyChangedEventArgsCache
{
    /// <summary>
    /// The string is a plain literal, not tied to any property. Renaming a property therefore means
    /// editing both the field name and this string; otherwise the notification carries a name that
    /// matches nothing.
    /// </summary>
    internal static readonly PropertyChangedEventArgs AcceptCommand = new PropertyChangedEventArgs("AcceptCommand");
    internal static readonly PropertyChangedEventArgs CallTarget = new PropertyChangedEventArgs("CallTarget");
    /// <summary>
    /// PropertyChangedEventArgs exposes PropertyName as read-only, so one instance can be handed to
    /// every sender and every raise without one use changing another.
    /// </summary>
    internal static readonly PropertyChangedEventArgs CanCloseSession = new PropertyChangedEventArgs("CanCloseSession");
    internal static readonly PropertyChangedEventArgs ContainerVM = new PropertyChangedEventArgs("ContainerVM");
    /// <summary>
    /// The fields are reached as PropertyChangedEventArgsCache plus the field name and, being
    /// internal, are visible only within this assembly.
    /// </summary>
    internal static readonly PropertyChangedEventArgs DeleteRowCommand = new PropertyChangedEventArgs("DeleteRowCommand");
    internal static readonly PropertyChangedEventArgs DoubleClickCommand = new PropertyChangedEventArgs("DoubleClickCommand");
    internal static readonly PropertyChangedEventArgs DownCommand = new PropertyChangedEventArgs("DownCommand");
    internal static readonly PropertyChangedEventArgs DownDuringPTTDisabledCommand = new PropertyChangedEventArgs("DownDuringPTTDisabledCommand");
    internal static readonly PropertyChangedEventArgs EndSession = new PropertyChangedEventArgs("EndSession");
    internal static readonly PropertyChangedEventArgs ExtraData = new PropertyChangedEventArgs("ExtraData");
    internal static readonly PropertyChangedEventArgs FileName = new PropertyChangedEventArgs("FileName");
    internal static readonly PropertyChangedEventArgs GroupsDropDown = new PropertyChangedEventArgs("GroupsDropDown");
    internal static readonly PropertyChangedEventArgs IsBlink = new PropertyChangedEventArgs("IsBlink");
    internal static readonly PropertyChangedEventArgs IsCallAlive = new PropertyChangedEventArgs("IsCallAlive");
    internal static readonly PropertyChangedEventArgs IsMuted = new PropertyChangedEventArgs("IsMuted");
    internal static readonly PropertyChangedEventArgs IsSelected = new PropertyChangedEventArgs("IsSelected");
    /// <summary>
    /// The stored string is passed on unchanged, so its casing must be exactly that of the
    /// property. IsStickyPttOngoing here and PTTAllDownCommand below differ in which letters are
    /// capitalised, and each must match its own property.
    /// </summary>
    internal static readonly PropertyChangedEventArgs IsStickyPttOngoing = new PropertyChangedEventArgs("IsStickyPttOngoing");
    internal static readonly PropertyChangedEventArgs IsWarningAlertRow = new PropertyChangedEventArgs("IsWarningAlertRow");
    internal static readonly PropertyChangedEventArgs JoinedContacts = new PropertyChangedEventArgs("JoinedContacts");
    internal static readonly PropertyChangedEventArgs Log = new PropertyChangedEventArgs("Log");
    internal static readonly PropertyChangedEventArgs MembersWasJoined = new PropertyChangedEventArgs("MembersWasJoined");
    internal static readonly PropertyChangedEventArgs MuteAllBtnText = new PropertyChangedEventArgs("MuteAllBtnText");
    internal static readonly PropertyChangedEventArgs MuteAllCommand = new PropertyChangedEventArgs("MuteAllCommand");
    internal static readonly PropertyChangedEventArgs MuteAllIsChecked = new PropertyChangedEventArgs("MuteAllIsChecked");
    internal static readonly PropertyChangedEventArgs MuteAllTooltipText = new PropertyChangedEventArgs("MuteAllTooltipText");
    internal static readonly PropertyChangedEventArgs OtherTalkerName = new PropertyChangedEventArgs("OtherTalkerName");
    internal static readonly PropertyChangedEventArgs OutputDevices = new PropertyChangedEventArgs("OutputDevices");
    /// <summary>
    /// The ordering ignores case, which is why PTTAllDownCommand and PTTAllUpCommand sort before
    /// PttFromExternal despite their upper-case letters.
    /// </summary>
    internal static readonly PropertyChangedEventArgs PTTAllDownCommand = new PropertyChangedEventArgs("PTTAllDownCommand");
    internal static readonly PropertyChangedEventArgs PTTAllUpCommand = new PropertyChangedEventArgs("PTTAllUpCommand");
    internal static readonly PropertyChangedEventArgs PttFromExternal = new PropertyChangedEventArgs("PttFromExternal");
    internal static readonly PropertyChangedEventArgs PttNoMembers = new PropertyChangedEventArgs("PttNoMembers");
    /// <summary>
    /// Requests comes before RequestTime because s sorts before t when case is ignored. A new entry
    /// goes wherever that same comparison places it.
    /// </summary>
    internal static readonly PropertyChangedEventArgs Requests = new PropertyChangedEventArgs("Requests");
    internal static readonly PropertyChangedEventArgs RequestTime = new PropertyChangedEventArgs("RequestTime");
    internal static readonly PropertyChangedEventArgs SelectedGroupName = new PropertyChangedEventArgs("SelectedGroupName");
    internal static readonly PropertyChangedEventArgs SelectedIndex = new PropertyChangedEventArgs("SelectedIndex");
    internal static readonly PropertyChangedEventArgs SelectedOutputDevice = new PropertyChangedEventArgs("SelectedOutputDevice");
    internal static readonly PropertyChangedEventArgs SelectedSession = new PropertyChangedEventArgs("SelectedSession");
    internal static readonly PropertyChangedEventArgs SessionDetailsDataContext = new PropertyChangedEventArgs("SessionDetailsDataContext");
    internal static readonly PropertyChangedEventArgs SessionID = new PropertyChangedEventArgs("SessionID");
    internal static readonly PropertyChangedEventArgs SessionLogDataContext = new PropertyChangedEventArgs("SessionLogDataContext");
    internal static readonly PropertyChangedEventArgs SessionPresenceDataContext = new PropertyChangedEventArgs("SessionPresenceDataContext");
    internal static readonly PropertyChangedEventArgs SessionPTTDataContext = new PropertyChangedEventArgs("SessionPTTDataContext");
    /// <summary>
    /// Sessions and the Session-prefixed names above are separate entries. Raising one does not
    /// stand for the others, so each changed property needs its own field passed.
    /// </summary>
    internal static readonly PropertyChangedEventArgs Sessions = new PropertyChangedEventArgs("Sessions");
    internal static readonly PropertyChangedEventArgs SessionVolume = new PropertyChangedEventArgs("SessionVolume");
    internal static readonly PropertyChangedEventArgs ToggleIsRecording = new PropertyChangedEventArgs("ToggleIsRecording");
    /// <summary>
    /// Type and TypeName are likewise two distinct names, so raising Type carries no notice for
    /// TypeName.
    /// </summary>
    internal static readonly PropertyChangedEventArgs Type = new PropertyChangedEventArgs("Type");
    internal static readonly PropertyChangedEventArgs TypeName = new PropertyChangedEventArgs("TypeName");
    internal static readonly PropertyChangedEventArgs UpCommand = new PropertyChangedEventArgs("UpCommand");
    /// <summary>
    /// UpDuringPTTDisabledByLeaveCommand precedes UpDuringPTTDisabledCommand because the two names
    /// first differ at B versus C.
    /// </summary>
    internal static readonly PropertyChangedEventArgs UpDuringPTTDisabledByLeaveCommand = new PropertyChangedEventArgs("UpDuringPTTDisabledByLeaveCommand");
    internal static readonly PropertyChangedEventArgs UpDuringPTTDisabledCommand = new PropertyChangedEventArgs("UpDuringPTTDisabledCommand");
    internal static readonly PropertyChangedEventArgs WaitingForPTTEnabledToStartRecordSOSSession = new PropertyChangedEventArgs("WaitingForPTTEnabledToStartRecordSOSSession");
    /// <summary>
    /// This is the last entry. A field added below it keeps the order only if its name sorts after
    /// WaitingForPTTEnabledToTalkDuringSOSSession when case is ignored.
    /// </summary>
    internal static readonly PropertyChangedEventArgs WaitingForPTTEnabledToTalkDuringSOSSession = new PropertyChangedEventArgs("WaitingForPTTEnabledToTalkDuringSOSSession");
}
