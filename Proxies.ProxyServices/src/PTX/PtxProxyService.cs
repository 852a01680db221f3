/*
 * Connects the application's PTX service interface to a native core that a DLL handler loads, and
 * the remote UI object gets a reference back to this service. Most public methods log the call,
 * convert managed arguments such as session ids, contacts and strings into core call indexes,
 * marshalled structures or raw pointers, and then call the core, with results announced on the
 * event aggregator. Startup runs once, on the first sign-in, and sends log, port, version and
 * service settings before the SHOWN UI event. Chat methods read stored history and build chat,
 * contact and group objects through their GetOrCreate registries. On the Shutdown event the
 * service signs out if a sign-in succeeded, waits for the UI's sign-out task, and disposes the DLL
 * handler.
 */
using Infrastructure.Common.Interfaces.Authentication;
using Prism.Events;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Helpers;
using IprsHandler;
using System.Linq;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Chat;
using Infrastructure.Common.Events;
using System.Composition;
using Infrastructure.Common.Interfaces.Session;
using System.IO;
using System.Reflection;
using static IprsHandler.NewIprsDllHandler;
using EO.Wpf;

namespace Proxies.ProxyServices.PTX
{
    /// <summary>
    /// PTX services proxy to core dll, fields description is given in core dll documenation
    /// <see cref="IPTXService"/>
    /// </summary>
    [Shared]
    [Export(typeof(IPTXService))]
    public class PtxProxyService : IPTXService
    {
        #region Fields

        /// <summary>
        /// Event aggregator 
        /// </summary>
        private readonly IEventAggregator _es;

        /// <summary>
        /// UI dispatcher information service
        /// </summary>
        private readonly IDispatcherInformationService _di;

        /// <summary>
        /// UI remote implementation
        /// </summary>
        private readonly IprsRemoteUi _ui;

        /// <summary>
        /// Application chat storage implementation
        /// </summary>
        private readonly IImStorage _im;

        /// <summary>
        /// IPRS dll handler, required for dll initialization phase
        /// </summary>
        private readonly NewIprsDllHandler _ptxDll;

        /// <summary>
        /// IPRS Core implementation
        /// </summary>
        private readonly IIprsCore _core;

        /// <summary>
        /// Initilization flag(required for re-initialization cases)
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// Signin flag
        /// </summary>
        private bool _signedIn;

        #endregion

        #region Ctor

        /// <summary>
        /// Public ctor
        /// </summary>
        /// <param name="es">event aggregator</param>
        /// <param name="ui">UI lcient implementation</param>
        /// <param name="di">Dispatcher information service</param>
        /// <param name="im">Chat application store</param>
        [ImportingConstructor]
        public PtxProxyService(IEventAggregator es, IIprsRemoteUi ui, IDispatcherInformationService di, IImStorage im)
        {
            _es = es;
            _di = di;
            _im = im;
            // The field holds the concrete IprsRemoteUi type, so the cast throws
            // InvalidCastException if a different IIprsRemoteUi implementation is injected.
            _ui = (IprsRemoteUi)ui;
            // Subscribing here means the shutdown handler runs even if the service never signs in,
            // so the DLL handler is disposed in every case.
            _es.GetEvent<Shutdown>().Subscribe(OnShutdown);
            // The UI object gets its back-reference to this service before the DLL handler is
            // built with it.
            _ui.PTX = this;
            _ptxDll = new NewIprsDllHandler(ui);
            _core = _ptxDll.GetCore();
            // A null core aborts construction, so an exported instance always has a usable _core
            // for every later call.
            if (_core == null)
            {
                throw new Exception("DLL initialization failed");
            }
        }

        #endregion

        #region Public

        /// <summary>
        /// Core and IPRS UI initilization method 
        /// </summary>
        private void Startup()
        {
            // The flag is set before any core call, so a second sign-in skips all of this, and an
            // exception thrown partway through is not retried on the next sign-in.
            if (_initialized)
            {
                return;
            }
            _initialized = true;
            LoggerHelper.Debug("PtxProxyService: Startup");
            var logDirectory = _di.StoredDetails.LogDirectoryPath;
            // Log directory paths longer than 127 characters are replaced by the current directory
            // path before they reach the core.
            if (logDirectory.Length > 127)
            {
                logDirectory = LoggerHelper.GetCurrentDirectoryPath();
            }
            // This goes through the public SetLogLevel, so a stored level of Off reaches the core
            // as Error.
            SetLogLevel((ushort)_di.StoredDetails.LogLevel, logDirectory);
            _core.SetAudioPort(0);
            _core.SetControlPort(0);
            // The running assembly's version is packed into one uint by AppVersionToIPRSStructure.
            _core.SetAppVersion(AppVersionToIPRSStructure(Assembly.GetExecutingAssembly().GetName().Version));
            // The supported-services flags are stored on the UI object, not passed to the core
            // directly.
            _ui.SupportedServices = ClientServices.PTT | ClientServices.DMR | ClientServices.PFLSendTalkgroup |
                                      ClientServices.PFLData | ClientServices.PFLTrigger | ClientServices.IM |
                                      ClientServices.Audio48 | ClientServices.WavePlayCallback |
                                      ClientServices.RemoteOperations | ClientServices.AdHocGroups;
            // The core version is read here but published only at the end, after SHOWN and the
            // priority-call setting.
            _core.GetCoreVersion(out string coreVersion);
            // The SHOWN UI event is raised only after ports, version and supported services
            // are set, so the core sees the full configuration when it handles it.
            _core.OnUiEvent(UiEvent.SHOWN, 0, IntPtr.Zero);
            _core.SetPriorityCall(true);
            _es.GetEvent<PtxVersionArrived>().Publish(coreVersion);
        }

        private uint AppVersionToIPRSStructure(Version uiVer)
        {
            return ((uint)uiVer.Major << 29) | ((uint)uiVer.Minor << 24) | ((uint)uiVer.Build << 16) | (uint)uiVer.Revision;
        }

        /// <summary>
        /// Passes the version code through unchanged, with no bit fields. A negative int wraps to a
        /// large uint under the default unchecked cast.
        /// </summary>
        private uint VersionCodeToIPRSStructure(int uiVersionCode)
        {
            return (uint)uiVersionCode;
        }

        /// <summary>
        /// Shutdown event handler
        /// </summary>
        private async void OnShutdown(DeferralSource deferralSource)
        {
            LoggerHelper.Debug("PtxProxyService: OnShutdown");
            using (deferralSource.GetDeferral("PTXProxyService"))
            {
                if (_signedIn)
                {
                    // The sign-out task is taken before SignOut is called, so a completion the UI
                    // signals during that call is already being observed.
                    var signOutTask = _ui.GetSignoutTask();
                    SignOut();
                    await signOutTask;
                }
                // The DLL handler is disposed whether or not a sign-in had succeeded, and no core
                // call may follow this.
                _ptxDll.Dispose();
            }
        }

        /// <summary>
        /// <see cref="IPTXService.SignIn(IUserProfileStoredDetails)"/>
        /// </summary>
        public bool SignIn(IUserProfileStoredDetails ins)
        {
            // A profile signs in with its SIP user name, its password and its site's PTT server as
            // the server address.
            return SignIn(ins.UserSipName, ins.Password, ins.Site.PTTServer);
        }

        /// <summary>
        /// <see cref="IPTXService.SignInNoProfile" />
        /// </summary>
        /// <returns></returns>
        public bool SignInNoProfile(string username, string password, string server)
        {
            return SignIn(username, password, server);
        }

        /// <summary>
        /// ,<see cref="IPTXService.MoveSite(string, string)"/>
        /// </summary>
        /// <returns></returns>
        public bool MoveSite(string orgId, string fqdn)
        {
            // An organisation id that is not a valid uint returns false without calling the core.
            if (!uint.TryParse(orgId, out uint parsedOrgId))
            {
                return false;
            }
            return _core.MoveToSite(parsedOrgId, fqdn);
        }

        /// <summary>
        /// Sign in method
        /// </summary>
        /// <param name="username">username</param>
        /// <param name="password">user password</param>
        /// <param name="server">server , fqdn</param>
        /// <returns></returns>
        private bool SignIn(string username, string password, string server)
        {
            // The order matters: Startup (first time only), then server, credentials and initial
            // state are set on the core before SignIn is issued.
            LoggerHelper.Debug($"PtxProxyService: SignIn username={username} server={server}");
            Startup();
            SetServerUrl(server);
            _core.SetUserName(username);
            _core.SetUserPassword(password);
            _core.SetInitialUserState(UserState.Dispatcher);
            // Success needs both a true result and the no-error code.
            bool succeeded = _core.SignIn(out var error);
            succeeded = succeeded && (error == CoreInitError.CORE_INIT_ERR_NO_ERR);
            // Only this flag tells OnShutdown whether a sign-out is needed.
            _signedIn = succeeded;
            // The failure event is published only for a non-success code, so a false result that
            // carries the no-error code publishes nothing.
            if (error != CoreInitError.CORE_INIT_ERR_NO_ERR)
            {
                _es.GetEvent<PTXSignInFailedArrived>().Publish(error);
            }
            return succeeded;
        }

        /// <summary>
        /// Set server url method
        /// </summary>
        /// <param name="server">server addres to set In</param>
        private void SetServerUrl(string server)
        {
            LoggerHelper.Debug($"PtxProxyService: SetServerUrl server={server}");
            // The array element is never constructed, so it starts as the default ServerInfo and
            // SetServerAddress changes it in place.
            ServerInfo[] serverInfos = new ServerInfo[1];
            serverInfos[0].SetServerAddress(server);
            _core.SetServersInfo(serverInfos);
            // The element is disposed as soon as SetServersInfo returns, so the core must not keep
            // references into it after that call.
            serverInfos[0].Dispose();
        }

        /// <summary>
        /// <see cref="IPTXService.SearchContact(PTXContactsSearchMode, string)"/>
        /// </summary>
        /// <returns></returns>
        public bool SearchContact(PTXContactsSearchMode mode, string searchPhrase)
        {
            LoggerHelper.Debug($"PtxProxyService: SearchContact mode={mode} searchPhrase={searchPhrase}");
            Contact contact = new Contact();
            // In ByID mode the phrase must be a decimal ulong, or ulong.Parse throws
            // FormatException or OverflowException. Any other mode searches by name.
            if (mode == PTXContactsSearchMode.ByID)
            {
                contact.m_id = ulong.Parse(searchPhrase);
            }
            else
            {
                contact.m_name = searchPhrase;
            }
            // The contact is copied into a temporary unmanaged buffer that is freed right after
            // OnUiEvent returns, so the core must copy what it needs during the call. The mode
            // goes along as the event's integer argument.
            var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(contact));
            Marshal.StructureToPtr(contact, ptr, false);
            var result = _core.OnUiEvent(UiEvent.SEARCH_CONTACT, (int)mode, ptr);
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        /// <summary>
        /// <see cref="IPTXService.PersonalGroupAdd(string)"/>
        /// </summary>
        public void PersonalGroupAdd(string groupName)
        {
            LoggerHelper.Debug($"PtxProxyService: PersonalGroupAdd groupName={groupName}");
            unsafe
            {
                // Pinning gives the core a pointer to the string's UTF-16 characters. The pointer
                // is valid only until the fixed block ends.
                fixed (char* ptr = groupName)
                {
                    _core.OnUiEvent(UiEvent.ADD_PGROUP, 0, new IntPtr(ptr));
                }
            }
        }

        /// <summary>
        /// <see cref="IPTXService.PersonalGroupMembersAdd(ulong, IEnumerable{IContact})"/>
        /// </summary>
        public void PersonalGroupMembersAdd(ulong groupId, IEnumerable<IContact> members)
        {
            LoggerHelper.Debug($"PtxProxyService: PersonalGroupMembersAdd groupId={groupId} members={members}");
            // Only the member IDs are sent, as an array.
            _core.AddToPersonalGroup(groupId, members.Select(m => m.ID).ToArray());
        }

        /// <summary>
        /// <see cref="IPTXService.PersonalGroupMembersAdd(ulong, IContact)"/>
        /// </summary>
        public void PersonalGroupMembersAdd(ulong groupId, IContact member)
        {
            LoggerHelper.Debug($"PtxProxyService: PersonalGroupMembersAdd groupId={groupId} member={member}");
            // Wraps the single member in a list and reuses the collection overload.
            PersonalGroupMembersAdd(groupId, new List<IContact> { member });
        }

        /// <summary>
        /// <see cref="IPTXService.PersonalGroupDelete"/>
        /// </summary>
        public void PersonalGroupDelete(ulong pgId)
        {
            LoggerHelper.Debug($"PtxProxyService: PersonalGroupDelete pgId={pgId}");
            unsafe
            {
                // The address of the pgId parameter is passed, so the core can read the id only
                // while this call runs.
                _core.OnUiEvent(UiEvent.REMOVE_PGROUP, 0, new IntPtr(&pgId));
            }
        }

        /// <summary>
        /// <see cref="IPTXService.PersonalGroupMembersRemove(ulong, IEnumerable{IContact})"/>
        /// </summary>
        public void PersonalGroupMembersRemove(ulong groupId, IEnumerable<IContact> members)
        {
            LoggerHelper.Debug($"PtxProxyService: PersonalGroupMembersRemove groupId={groupId} members={members}");
            _core.RemoveFromPersonalGroup(groupId, members.Select(m => m.ID).ToArray());
        }

        /// <summary>
        /// <see cref="IPTXService.SetVoiceVolume(int, ulong, CheckState, bool)"/>
        /// </summary>
        public void SetVoiceVolume(int value, ulong sessionID, CheckState muteState, bool isDefaultNotFromSession = false)
        {
            LoggerHelper.Debug($"PtxProxyService: SetVoiceVolume value={value} sessionID={sessionID} muteState={muteState} isDefaultNotFromSession={isDefaultNotFromSession}");
            List<ulong> sessionIds = new List<ulong>();
            // In default mode the session id passed in is replaced by the first session on device
            // 0. With no such session the passed id is kept and the list stays empty.
            if (isDefaultNotFromSession)
            {
                var availableSessions = Infrastructure.Common.Helpers.SoundHelper.GetSessionsByDevice(0).ToList();
                if (availableSessions.Any())
                {
                    sessionID = availableSessions.First();
                    sessionIds.Add(sessionID);
                }
            }
            // A session id of zero, whether passed in or left after the default lookup, makes the
            // method do nothing.
            if (sessionID != default(ulong))
            {
                // The UI works with display call ids, and the core addresses calls by index, so
                // every per-call method converts first. A checked mute state sends volume 0.
                _core.GetIndexFromDisplayCallid(out uint id, sessionID);
                _core.SetAudioVolume(muteState.Equals(CheckState.Checked) ? 0 : value, id);
                // Sessions that share this session's output device are collected, so one change is
                // applied across the whole device.
                sessionIds.AddRange(Infrastructure.Common.Helpers.SoundHelper.GetSessionsSharingMyDevice(sessionID));
                // Example: default mode finds session 7, and session 9 shares its device. The list
                // is then [7, 9], session 7 is set twice, and two events are published. The events
                // carry the requested value even when muted, together with the mute state.
                if (sessionIds.Any())
                {
                    foreach (var sId in sessionIds)
                    {
                        _core.GetIndexFromDisplayCallid(out uint callIndex, sId);
                        _core.SetAudioVolume(muteState.Equals(CheckState.Checked) ? 0 : value, callIndex);
                        _es.GetEvent<PTXDeviceVolumeChangedByOther>().Publish((sId, value, muteState));
                    }
                }
                else
                {
                    // With no device-sharing sessions, the change is announced for the single
                    // session only.
                    _es.GetEvent<PTXDeviceVolumeChangedByOther>().Publish((sessionID, value, muteState));
                }
            }
        }


        /// <summary>
        /// <see cref="IPTXService.FinishRejectTalker(ulong)"/>
        /// </summary>
        public void FinishRejectTalker(ulong sessionID)
        {
            LoggerHelper.Debug($"PtxProxyService: FinishRejectTalker sessionID={sessionID}");
            // Converts the session id to the core call index, like the other per-call methods.
            _core.GetIndexFromDisplayCallid(out uint id, sessionID);
            _core.FinishRejectTalker(id);
        }

        /// <summary>
        /// <see cref="IPTXService.GetVoiceVolume(ulong)"/>
        /// </summary>
        public uint GetVoiceVolume(ulong sessionID)
        {
            LoggerHelper.Debug($"PtxProxyService: GetVoiceVolume sessionID={sessionID}");
            _core.GetIndexFromDisplayCallid(out uint id, sessionID);
            // The volume comes straight from the core for the converted call index.
            return _core.GetAudioVolume(id);
        }

        /// <summary>
        /// <see cref="IPTXService.PersonalGroupMembersRemove(ulong, IContact)"/>
        /// </summary>
        public void PersonalGroupMembersRemove(ulong groupId, IContact member)
        {
            LoggerHelper.Debug($"PtxProxyService: PersonalGroupMembersRemove groupId={groupId} member={member}");
            // The single member is sent as a one-element ID array, without going through the
            // collection overload.
            _core.RemoveFromPersonalGroup(groupId, new ulong[] { member.ID });
        }

        /// <summary>
        /// <see cref="IPTXService.SendLogSettingsToTargetContact(ulong, ushort, LogLevel, LogSubject)"/>
        /// </summary>
        /// <returns></returns>
        public bool SendLogSettingsToTargetContact(ulong targetId, ushort logTimeoutInSec, LogLevel logLevel, LogSubject logSubjectMask)
        {
            LoggerHelper.Debug($"PtxProxyService: SendLogSettingsToTargetContact level={logLevel} targetId={targetId} " +
                $"logTimeoutInSec={logTimeoutInSec} logSubjectMask={logSubjectMask.ToString()}");
            // Off is raised to Error before sending, the same mapping SetLogLevel uses, so the
            // core never receives Off.
            byte level = (byte)logLevel;
            if (level == (byte)LogLevel.Off)
            {
                level = (byte)LogLevel.Error;
            }
            // The subject flags are sent as their raw uint mask.
            return _core.SendLogSettingsToTargetContact(targetId, logTimeoutInSec, level, (uint)logSubjectMask);
        }

        /// <summary>
        /// <see cref="IPTXService.BulkRemoveContact(ulong[])"/>
        /// </summary>
        public void BulkRemoveContact(ulong[] contactIds)
        {
            // The id array goes to the core unchanged and without logging.
            _core.BulkRemoveContact(contactIds);
        }

        /// <summary>
        /// <see cref="IPTXService.GetPTTServerVersion"/>
        /// </summary>
        /// <returns></returns>
        public string GetPTTServerVersion()
        {
            // The version string comes from the core's out parameter.
            _core.GetPttServerVersion(out var version);

            return version;
        }

        /// <summary>
        /// <see cref="IPTXService.GetProtocolVersion"/>
        /// </summary>
        /// <returns></returns>
        public string GetProtocolVersion()
        {
            // The protocol version is read from the core the same way as the server version.
            _core.GetProtocolVersion(out var version);
            return version;
        }

        /// <summary>
        /// <see cref="IPTXService.SendSosAction(ulong, SosActionType, ulong)"/>
        /// </summary>
        public void SendSosAction(ulong initiatorId, SosActionType type, ulong sosId)
        {
            LoggerHelper.Debug($"PtxProxyService: SendSosAction action={type}, initiatorId={initiatorId}, sosId={sosId}");
            // The SOS action is forwarded as given, with no conversion.
            _core.SendSosAction(initiatorId, type, sosId);
        }

        /// <summary>
        /// <see cref="IPTXService.SendUpgradeVersion(ulong, Version, double, bool, string)"/>
        /// </summary>
        /// <returns></returns>
        public bool SendUpgradeVersion(ulong targetId, Version version, double versionCode, bool takeVersionCode, string uri)
        {
            LoggerHelper.Debug($"PtxProxyService: SendUpgradeVersion targetId={targetId}, version={(takeVersionCode ? (object)versionCode : version)}, uri={uri}");
            // With takeVersionCode, the double code is truncated to int and sent as is (for
            // example 123.9 sends 123). Otherwise the Version is bit-packed as at startup.
            return _core.SendUpgradeVersion(targetId, takeVersionCode ? VersionCodeToIPRSStructure((int)versionCode) : AppVersionToIPRSStructure(version), uri);
        }


        /// <summary>
        /// <see cref="IPTXService.SendThirdPartyRequest(ulong, ThirdPartyTlvTypeValuePair[]) "/>
        /// </summary>
        public bool SendThirdPartyRequest(ulong targetId, ThirdPartyTlvTypeValuePair[] buffer)
        {
            // The log lists all types, then all values, each as a comma-joined list.
            LoggerHelper.Debug($"PtxProxyService: SendThirdPartyRequest targetId={targetId}, bufferTypes={string.Join(",", buffer.Select(b => b.Type))}, " + "bufferValues=" + string.Join(",", buffer.Select(b => b.Value)));
            return _core.SendThirdPartyRequest(targetId, buffer);
        }

        /// <summary>
        /// <see cref="IPTXService.SetCryptoKeys(byte[])"/>
        /// </summary>
        /// <returns></returns>
        public bool SetCryptoKeys(byte[] buffer)
        {
            // Only the call name is logged, not the key bytes.
            LoggerHelper.Debug("PtxProxyService: SetCryptoKeys");
            return _core.SetCryptoKeys(buffer);
        }

        /// <summary>
        /// <see cref="IPTXService.PersonalGroupEdit(ulong, string)"/>
        /// </summary>
        public void PersonalGroupEdit(ulong groupId, string newName)
        {
            LoggerHelper.Debug($"PtxProxyService: PersonalGroupEdit groupId={groupId} newName={newName}");
            // Renaming goes through a dedicated core call, not a UI event.
            _core.EditPGName(groupId, newName);
        }

        /// <summary>
        /// <see cref="IPTXService.SetLogLevel(ushort, string)"/>
        /// </summary>
        public void SetLogLevel(ushort level, string folderPath)
        {
            LoggerHelper.Debug($"PtxProxyService: SetLogLevel level={level} folderPath={folderPath}");
            // Off is mapped to Error, so the core's debug log cannot be switched fully off from
            // here.
            if (level == (ushort)LogLevel.Off)
            {
                level = (ushort)LogLevel.Error;
            }
            _core.SetCoreDebugLogLevel(level, folderPath);
        }

        /// <summary>
        /// <see cref="IPTXService.RemoteRecord(bool, ulong, ulong)"/>
        /// </summary>
        public void RemoteRecord(bool open, ulong userId, ulong sessionId)
        {
            LoggerHelper.Debug($"PtxProxyService: RemoteRecord open={open} userId={userId} sessionId={sessionId}");

            // The session is converted to a call index. SendControlPtt gets the open flag, a fixed
            // true and the user id, and only success is logged.
            _core.GetIndexFromDisplayCallid(out uint id, sessionId);
            if (_core.SendControlPtt(open, true, userId, id))
            {
                LoggerHelper.Debug("ReomteRecord core success");
            }
        }

        /// <summary>
        /// <see cref="IPTXService.SendGpsRequest(IContact, bool, bool, bool)"/>
        /// </summary>
        public void SendGpsRequest(IContact contact, bool requestPosition, bool requestTracking, bool requestExpiration)
        {
            LoggerHelper.Debug($"PtxProxyService: SendGpsRequest contact={contact} requestPosition={requestPosition} requestTracking={requestTracking} requestExpiration={requestExpiration}, GPSDataSendingRate={_di.StoredDetails.GPSDataSendingRate},GPSUserSubscribtionExpiration={_di.StoredDetails.GPSUserSubscribtionExpiration}");
            // The sending rate and the subscription expiry come from stored details, not from the
            // caller, and are cast to ushort.
            _core.GpsSendDispatcherRequest(contact.ID, requestPosition, requestTracking, (ushort)_di.StoredDetails.GPSDataSendingRate, requestExpiration, (ushort)_di.StoredDetails.GPSUserSubscribtionExpiration);
        }

        /// <summary>
        /// <see cref="IPTXService.SetOutputDevice(int, ulong)"/>
        /// </summary>
        public void SetOutputDevice(int deviceId, ulong sessionId)
        {
            LoggerHelper.Debug($"PtxProxyService: SetOutputDevice deviceId={deviceId} sessionId={sessionId}");
            // The output device is set per call index, not globally.
            _core.GetIndexFromDisplayCallid(out uint id, sessionId);
            _core.SetWaveOutputDevice(deviceId, id);
        }

        /// <summary>
        /// <see cref="IPTXService.SetInputDevice(int, ulong)"/>
        /// </summary>
        public void SetInputDevice(int deviceId, ulong sessionId)
        {
            LoggerHelper.Debug($"PtxProxyService: SetInputDevice deviceId={deviceId} sessionId={sessionId}");
            // The input device is set per call index, mirroring SetOutputDevice.
            _core.GetIndexFromDisplayCallid(out uint id, sessionId);
            _core.SetWaveInputDevice(deviceId, id);
        }

        /// <summary>
        /// <see cref="IPTXService.SignOut"/>
        /// </summary>
        public void SignOut()
        {
            LoggerHelper.Debug("PtxProxyService: SignOut");
            // OnShutdown awaits the UI's sign-out task around this call to know when sign-out has
            // finished.
            _core.SignOut();
        }

        /// <summary>
        /// <see cref="IPTXService.RequestGroupList"/>
        /// </summary>
        public void RequestGroupList()
        {
        }

        /// <summary>
        /// <see cref="IPTXService.RequestContactList"/>
        /// </summary>
        public void RequestContactList()
        {
        }

        /// <summary>
        /// Converts Ptx Contact(Native) to Proxy Contact
        /// </summary>
        /// <param name="contact">Ptx Native Contact</param>
        /// <param name="existed">if there was such contact </param>
        /// <param name="groupId">ID of parent group; null if no group</param>
        private PTXContact ToContact(Contact contact, out bool existed, GroupIdentifier groupId = null)
        {
            // Existence is checked before GetOrCreate, because GetOrCreate registers the contact
            // and would make every contact look existing.
            existed = PTXContact.Exists(contact.m_id);
            var ptxContact = PTXContact.GetOrCreate(contact.m_id);
            ptxContact.State = contact.m_state;
            ptxContact.Name = contact.m_name;
            // Links the contact to the session id of its current group call, and to the parent
            // group only when one is given.
            ptxContact.AddToSession(contact.m_current_group_call_id.m_id_num);
            if (groupId != null)
            {
                ptxContact.AddGroup(groupId);
            }
            return ptxContact;
        }

        /// <summary>
        /// Reads the members of each group from the core, registers or updates them as PTX
        /// contacts, and publishes new and updated contacts in at most two events for the whole
        /// batch.
        /// </summary>
        public void RequestMembersForGroups(IEnumerable<GroupIdentifier> ids)
        {
            LoggerHelper.Debug($"PtxProxyService: RequestMembersForGroups ids={ids}");
            // A set keeps each new contact only once, even when it appears in several of the
            // requested groups.
            HashSet<IContact> newMembers = new HashSet<IContact>();
            List<IContact> updatedMembers = new List<IContact>();

            foreach (var g in ids)
            {
                // The core returns a pointer to count consecutive native Contact structures for
                // the group.
                IntPtr ptr = _core.GetGroupMembers(g.ID, out int count);

                Contact[] managedContacts = new Contact[count];
                int contactSize = Marshal.SizeOf(typeof(Contact));
                for (int i = 0; i < count; i++)
                {
                    // Each element is read at offset index × struct size. For example, with count
                    // 3 and a 64-byte struct, the offsets are 0, 64 and 128.
                    managedContacts[i] = (Contact)Marshal.PtrToStructure(ptr + contactSize * i, typeof(Contact));
                }
                for (int i = 0; i < count; i++)
                {
                    var member = ToContact(managedContacts[i], out bool existed, g);
                    // Contacts created just now land in newMembers and are published as added;
                    // contacts already known go to updatedMembers unless already collected.
                    if (!existed)
                    {
                        newMembers.Add(member);
                    }
                    else if (!newMembers.Contains(member))
                    {
                        updatedMembers.Add(member);
                    }
                }
            }

            if (newMembers.Count > 0)
            {
                // Both events carry null as the first tuple item, followed by the contact list.
                _es.GetEvent<PtxContactAdded>().Publish((null, newMembers.ToList()));
            }
            if (updatedMembers.Count > 0)
            {
                _es.GetEvent<PtxContactUpdated>().Publish((null, updatedMembers));
            }
        }

        /// <summary>
        /// <see cref="IPTXService.AcceptAwaitedCall(ulong)"/>
        /// </summary>
        public void AcceptAwaitedCall(ulong sessionId)
        {
            LoggerHelper.Debug($"PtxProxyService: AcceptAwaitedCall sessionId={sessionId}");
            // The address of a local copy is passed as event data, so it is valid only during the
            // call. The call index travels as the event's integer argument.
            var ssid = sessionId;
            _core.GetIndexFromDisplayCallid(out uint id, ssid);
            unsafe
            {
                _core.OnUiEvent(UiEvent.CALL_ACCEPTED, (int)id, new IntPtr(&ssid));
            }
        }

        /// <summary>
        /// <see cref="IPTXService.RejectAwaitedCall(ulong)"/>
        /// </summary>
        public void RejectAwaitedCall(ulong sessionId)
        {
            LoggerHelper.Debug($"PtxProxyService: RejectAwaitedCall sessionId={sessionId}");
            // Rejection follows the same pattern as acceptance, with the CALL_REJECTED event.
            var ssid = sessionId;
            _core.GetIndexFromDisplayCallid(out uint id, ssid);
            unsafe
            {
                _core.OnUiEvent(UiEvent.CALL_REJECTED, (int)id, new IntPtr(&ssid));
            }
        }

        /// <summary>
        /// <see cref="IPTXService.CallBroadcastOrganization"/>
        /// </summary>
        public void CallBroadcastOrganization()
        {
            LoggerHelper.Debug("PtxProxyService: CallBroadcastOrganization");
            // The core chooses a free call slot. Broadcast calls pass group id 0 and default call
            // parameters.
            _core.GetIdleCallIndex(out uint id);
            _core.OriginateGroupCall(GroupType.BroadcastOrg, 0, false, id, new CallParameters());
        }

        /// <summary>
        /// <see cref="IPTXService.CallBroadcastGroups"/>
        /// </summary>
        public void CallBroadcastGroups()
        {
            LoggerHelper.Debug("PtxProxyService: CallBroadcastGroups");
            // Group broadcast uses the same idle-slot lookup as organisation broadcast.
            _core.GetIdleCallIndex(out uint id);
            _core.OriginateGroupCall(GroupType.BroadcastGroups, 0, false, id, new CallParameters());
        }

        /// <summary>
        /// <see cref="IPTXService.Call(List{IContact}, ICallFlags)"/>: one contact is a private call, more an ad-hoc call.
        /// </summary>
        public void Call(List<IContact> contact, ICallFlags callFlags = null)
        {
            LoggerHelper.Debug($"PtxProxyService: Call contacts={string.Join(",", contact)}");
            // Without call flags, the priority is the default SessionPriority.
            var param = new CallParameters { m_priority = callFlags?.Priority ?? default(SessionPriority) };
            _core.GetIdleCallIndex(out uint id);
            // Exactly one contact starts a private call. Any other count, including zero, starts
            // an ad-hoc call with all the given IDs.
            if (contact.Count == 1)
            {
                _core.OriginatePrivateCall(contact[0].ID, false, id, param);
            }
            else
            {
                // the engine names the new ad-hoc group after this timestamp (see IprsRemoteUi)
                _ui.LastOutgoingAdHocTimestamp = callFlags?.AdHocTimestamp;
                _core.OriginateAdHocCall(contact.Select(c => c.ID).ToArray(), false, id, param);
            }
        }

        /// <summary>
        /// <see cref="IPTXService.Call(IContactGroup)"/>: an ad-hoc group is called again with its members.
        /// </summary>
        public void Call(IContactGroup group)
        {
            LoggerHelper.Debug($"PtxProxyService: Call group={group.Identifier}");
            _core.GetIdleCallIndex(out uint id);
            if (group.IsAdHoc)
            {
                // An ad-hoc group is called with the IDs of its Presence members. Other groups are
                // called by converted type and group id.
                _core.OriginateAdHocCall(group.Presence.Select(c => c.ID).ToArray(), false, id, new CallParameters());
            }
            else
            {
                _core.OriginateGroupCall(group.Identifier.Type.ToGroupType(), group.Identifier.ID, false, id, new CallParameters());
            }
        }

        /// <summary>
        /// <see cref="IPTXService.JoinOngoingAdHoc(List{IContact}, ulong)"/>
        /// </summary>
        public void JoinOngoingAdHoc(List<IContact> contacts, ulong sessionId)
        {
            LoggerHelper.Debug($"PtxProxyService: JoinOngoingAdHoc sessionId={sessionId}, contacts={string.Join(",", contacts)}");
            var ssid = sessionId;
            _core.GetIndexFromDisplayCallid(out uint id, ssid);
            // The new contacts join the existing call through its converted call index.
            _core.JoinOngoingAdHocCall(contacts.Select(c => c.ID).ToArray(), id);
        }

        /// <summary>
        /// <see cref="IPTXService.PTTDown(ulong)"/>
        /// </summary>
        public void PTTDown(ulong sessionId)
        {
            LoggerHelper.Debug($"PtxProxyService: PTTDown sessionId={sessionId}");
            _core.GetIndexFromDisplayCallid(out uint id, sessionId);
            // Push-to-talk is sent as a key event for the call index, with no data pointer.
            _core.OnUiEvent(UiEvent.KEY_PTT_DOWN, (int)id, IntPtr.Zero);
        }

        /// <summary>
        /// <see cref="IPTXService.PTTUp(ulong)"/>
        /// </summary>
        public void PTTUp(ulong sessionId)
        {
            LoggerHelper.Debug($"PtxProxyService: PTTUp sessionId={sessionId}");
            _core.GetIndexFromDisplayCallid(out uint id, sessionId);
            // PTT release mirrors PTTDown, with the KEY_PTT_UP event.
            _core.OnUiEvent(UiEvent.KEY_PTT_UP, (int)id, IntPtr.Zero);
        }

        /// <summary>
        /// <see cref="IPTXService.LeaveCurrentCall(ulong)"/>
        /// </summary>
        public void LeaveCurrentCall(ulong sessionId)
        {
            LoggerHelper.Debug($"PtxProxyService: LeaveCurrentCall sessionId={sessionId}");
            _core.GetIndexFromDisplayCallid(out uint id, sessionId);
            // Leaving a call is sent as the leave key-down event for the call index.
            _core.OnUiEvent(UiEvent.KEY_LEAVE_DOWN, (int)id, IntPtr.Zero);
        }

        /// <summary>
        /// <see cref="IPTXService.RequestToTalk(IContact)"/>
        /// </summary>
        /// <param name="contact"></param>
        public void RequestToTalk(IContact contact)
        {
            LoggerHelper.Debug($"PtxProxyService: RequestToTalk contact={contact}");
            ulong contactId = contact.ID;
            unsafe
            {
                // The alert is sent to the contact id whose address is passed, and it is not tied
                // to any call.
                _core.OnUiEvent(UiEvent.SEND_ALERT, 0, new IntPtr(&contactId));
            }
        }

        /// <summary>
        /// <see cref="IPTXService.RemoveContact(ulong)"/>
        /// </summary>
        public void RemoveContact(ulong contactId)
        {
            LoggerHelper.Debug($"PtxProxyService: RemoveContact contactId={contactId}");
            unsafe
            {
                // The address of the contactId parameter is valid only during the call.
                _core.OnUiEvent(UiEvent.REMOVE_CONTACT, 0, new IntPtr(&contactId));
            }
        }

        /// <summary>
        /// <see cref="IPTXService.AddNewContact(ulong, string)"/>
        /// </summary>
        public void AddNewContact(ulong contactId, string name)
        {
            LoggerHelper.Debug($"PtxProxyService: AddContact contactId={contactId}");
            // Uses the same temporary unmanaged buffer as SearchContact, this time with both id
            // and name set.
            var contact = new Contact { m_id = contactId, m_name = name };

            var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(contact));
            Marshal.StructureToPtr(contact, ptr, false);
            _core.OnUiEvent(UiEvent.ADD_NEW_CONTACT, 0, ptr);
            Marshal.FreeHGlobal(ptr);
        }

        /// <summary>
        /// <see cref="IPTXService.SyncContact(ulong)"/>
        /// </summary>
        public void SyncContact(ulong contactId)
        {
            LoggerHelper.Debug($"PtxProxyService: SyncContact contactId={contactId}");
            // Only the id is filled in, and it is sent with the ADD_PUBLIC_CONTACT event.
            var contact = new Contact { m_id = contactId };
            var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(contact));
            Marshal.StructureToPtr(contact, ptr, false);
            _core.OnUiEvent(UiEvent.ADD_PUBLIC_CONTACT, 0, ptr);
            Marshal.FreeHGlobal(ptr);
        }

        /// <summary>
        /// <see cref="IPTXService.StartChat(PTXChatId)"/>
        /// </summary>
        public void StartChat(PTXChatId chatId)
        {
            LoggerHelper.Debug($"PtxProxyService: StartChat chatId={chatId}");
            // The core prepares the text dialog before the chat object is created or updated.
            var dialogId = chatId.ToDialogId();
            _core.PrepareTextDialog(dialogId, out bool dialog);
            var chat = PTXChat.GetOrCreate(chatId);
            if (chatId.Type == TextDialogType.SINGLE_USER_DIALOG)
            {
                chat.Contact = PTXContact.GetOrCreate(chatId.Id);
                // A one-to-one chat becomes read-only when the core reports the contact offline.
                // If the core has no such contact, the chat's state is left as it was.
                var contact = _core.GetContactById(dialogId.m_ID);
                if (contact != null)
                {
                    chat.State = contact.Value.m_state == UserState.Offline ? PTXChatState.ReadOnly : PTXChatState.Active;
                }
            }
            else
            {
                var group = PTXContactGroup.Get(chatId.Id);
                if (group != null)
                {
                    chat.GroupId = group.Identifier;
                }
                // A group chat is read-only only for a known, inactive dynamic group. An unknown
                // group leaves GroupId unset and makes the chat active.
                if (group != null && group.State == GroupState.DYNAMIC_GROUP_NOT_ACTIVE)
                {
                    chat.State = PTXChatState.ReadOnly;
                }
                else
                {
                    chat.State = PTXChatState.Active;
                }
            }
            // The chat is published after its contact, group and state are set.
            _es.GetEvent<TextChatCreated>().Publish(chat);

        }

        /// <summary>
        /// <see cref="IPTXService.StartChat(GroupIdentifier)"/>
        /// </summary>
        public void StartChat(GroupIdentifier group)
        {
            LoggerHelper.Debug($"PtxProxyService: StartChat group={group}");
            // Converts the group to its chat id and reuses the chat-id overload.
            this.StartChat(PTXChat.GetChatId(group));
        }

        /// <summary>
        /// <see cref="IPTXService.GetChatConversations"/>
        /// </summary>
        public void GetChatConversations()
        {
            LoggerHelper.Debug("PtxProxyService: GetChatConversations");
            var dialogs = _im.GetConversationHistory();
            // Missing history is treated as nothing to publish.
            if (dialogs == null)
            {
                return;
            }
            foreach (var dialog in dialogs)
            {
                TextDialogType type;
                IContact contact = null;
                GroupIdentifier group = null;
                // Single and Multi map directly. For any other stored type, an existing contact
                // with that id makes it a one-to-one dialog, otherwise a group dialog.
                switch (dialog.DialogType)
                {
                    case StoredDialogType.Single:
                        contact = PTXContact.GetOrCreate(dialog.DialogId);
                        type = TextDialogType.SINGLE_USER_DIALOG;
                        break;
                    case StoredDialogType.Multi:
                        type = TextDialogType.MULTIUSER_DIALOG;
                        group = FindChatGroupOrAssumeRadio(dialog);
                        break;
                    default:
                        if (PTXContact.Exists(dialog.DialogId))
                        {
                            contact = PTXContact.GetOrCreate(dialog.DialogId);
                            type = TextDialogType.SINGLE_USER_DIALOG;
                        }
                        else
                        {
                            type = TextDialogType.MULTIUSER_DIALOG;
                            group = FindChatGroupOrAssumeRadio(dialog);
                        }
                        break;
                }
                // Contact and GroupId are both overwritten, and one of them is null, so a chat
                // keeps only the link for its resolved type.
                var chat = PTXChat.GetOrCreate(new PTXChatId(type, dialog.DialogId));
                chat.Contact = contact;
                chat.GroupId = group;
                // Each conversation is published with its last message and its message count.
                _es.GetEvent<TextChatHistoryConversationReceived>().Publish((chat, dialog.LastMessage, dialog.MessageCount));
            }
        }

        /// <summary>
        /// group could be found in db or not
        /// <param name="dialog">db dialog</param>
        /// if not found, it assume dialog was from radio
        /// </summary>
        private GroupIdentifier FindChatGroupOrAssumeRadio(ImDialog dialog)
        {
            // An unknown group is registered as a Radio group named after the stored dialog, so
            // later lookups by this id find it.
            GroupIdentifier group;
            var contactGroup = PTXContactGroup.Get(dialog.DialogId);// may find in db
            if (contactGroup != null)
            {
                group = contactGroup.Identifier;
            }
            else
            {
                var groupId = new GroupIdentifier(PTXCallType.Radio, dialog.DialogId);
                var newContactGroup = PTXContactGroup.GetOrCreate(groupId);
                newContactGroup.Name = dialog.DialogName;
                group = newContactGroup.Identifier;
            }

            return group;
        }

        /// <summary>
        /// <see cref="IPTXService.GetChatConversationHistory(PTXChatId)"/>
        /// </summary>
        public void GetChatConversationHistory(PTXChatId id)
        {
            LoggerHelper.Debug($"PtxProxyService: GetChatConversationHistory id={id}");
            // Nothing is published when the storage has no such conversation.
            var dialog = _im.GetConversation(id);
            if (dialog == null)
            {
                return;
            }
            var chat = PTXChat.GetOrCreate(id);
            foreach (var message in dialog.Messages)
            {
                // Every sender is registered as a contact, so each message can reference a contact
                // object.
                var sender = PTXContact.GetOrCreate(message.SenderID);
                var chatMessage = new PTXChatMessage(
                    (uint)message.IndexFromSender,
                    message.SenderID,
                    message.IsIncoming)
                {
                    Chat = chat,
                    DateTime = message.MessageTimeStamp,
                    SenderName = message.SenderName,
                    MessageText = message.Message,
                    MessageState = message.Status,
                    SenderContact = sender
                };
                // A missing sender name is filled in only when the sender is the dispatcher's own
                // user, and the contact's name is set from the dispatcher display name too.
                if (string.IsNullOrEmpty(message.SenderName))
                {
                    if (message.SenderID.Equals(_di.DispatcherUserID))
                    {
                        chatMessage.SenderName = chatMessage.SenderContact.Name = _di.DispatcherUserDisplayName;
                    }
                }
                _es.GetEvent<TextChatMessageReceived>().Publish((chatMessage, message.HasImage));
                // Incoming messages in the DeliveredToDispatcher state also raise the
                // new-incoming-message event.
                if (chatMessage.Incoming && chatMessage.MessageState == PTXChatMessageState.DeliveredToDispatcher)
                {
                    _es.GetEvent<NewIncomingChatMessageArrived>().Publish(chatMessage);
                }
            }
        }

        /// <summary>
        /// Removes the conversation from application storage only. The core is not called.
        /// </summary>
        public void ClearChatConversationHistory(PTXChatId id)
        {
            LoggerHelper.Debug($"PtxProxyService: ClearChatConversationHistory id={id}");
            _im.RemoveConversation(id);
        }

        /// <summary>
        /// <see cref="IPTXService.SendTextMessage(PTXChatId, String, long, bool)"/>
        /// </summary>
        public void SendTextMessage(PTXChatId chatId, string message, long id = 0, bool hasImage = false)
        {
            LoggerHelper.Debug($"PtxProxyService: SendTextMessage chatId={chatId} message={message}");
            // An id of 0 asks storage for the next message id. The id is then cast to int for the
            // core.
            id = id == 0 ? _im.GetNextMessageId() : id;
            _core.SendTextMessage(chatId.ToDialogId(), message, (int)id, hasImage);
        }

        /// <summary>
        /// <see cref="IPTXService.SosApprove(uint)"/>
        /// </summary>
        public void SosApprove(uint sosId)
        {
            LoggerHelper.Debug($"PtxProxyService: SosApprove sosId={sosId}");
            // The SOS id goes to the core unchanged.
            _core.SosApprove(sosId);
        }

        /// <summary>
        /// <see cref="IPTXService.SosClear(uint)"/>
        /// </summary>
        public void SosClear(uint sosId)
        {
            LoggerHelper.Debug($"PtxProxyService: SosClear sosId={sosId}");
            // Clearing an SOS is forwarded in the same way as approving one.
            _core.SosClear(sosId);
        }

        /// <summary>
        /// <see cref="IPTXService.StartRecordToFile(ICallIdentifier)"/>
        /// </summary>
        public void StartRecordToFile(ICallIdentifier sessionId)
        {
            // The recording folder comes from stored details.
            string folder = _di.StoredDetails.RecordedDirectoryPath;
            // Spaces and colons are removed from the call name, and a timestamp with hundredths of
            // a second keeps names distinct, e.g. Radio_Ops1_42_2401011230455.wav.
            string filename = $"{sessionId.Type.ToRecordingName()}_" +
                              $"{sessionId.Name.Replace(" ", "").Replace(":", "")}_" +
                              $"{sessionId.SessionID}_{DateTime.Now:yyyyMMddHHmmssff}.wav";
            // The folder is created as given. Path.Combine drops the app-data folder when folder
            // is rooted, so the file then goes directly under folder.
            Directory.CreateDirectory(folder);
            var path = Path.Combine(AccessControlHelper.GetProductAppDataFolder(), folder, filename);
            _core.GetIndexFromDisplayCallid(out uint id, sessionId.SessionID);
            LoggerHelper.Debug($"PtxProxyService: StartRecordToFile sessionId={sessionId.SessionID} path={path}");
            // The recording event, carrying the path and true, is published only when the core
            // reports success.
            if (_core.StartRecordToFile(path, id))
            {
                LoggerHelper.Debug("core success");
                _es.GetEvent<PTXAudioFileRecordArrived>().Publish((path, sessionId.SessionID, true));
            }
        }

        /// <summary>
        /// <see cref="IPTXService.StopRecordToFile(ulong)"/>
        /// </summary>
        public void StopRecordToFile(ulong sessionId)
        {
            LoggerHelper.Debug($"PtxProxyService: StopRecordToFile sessionId={sessionId}");
            _core.GetIndexFromDisplayCallid(out uint id, sessionId);
            // A successful stop publishes the record event with a null path and false.
            if (_core.StopRecordToFile(id))
            {
                _es.GetEvent<PTXAudioFileRecordArrived>().Publish((null, sessionId, false));
            }
        }

        /// <summary>
        /// <see cref="IPTXService.NotifyMessagesIncomingRead(ulong, List{UInt32})"/>
        /// </summary>
        public void NotifyMessagesIncomingRead(ulong senderId, List<UInt32> unreadMessages)
        {
            // Each message is marked read in storage first, then one bulk read notice for all of
            // them goes to the core.
            unreadMessages.ForEach(m => _im.MessageIncomingRead(m, senderId));
            LoggerHelper.Debug($"PtxProxyService: NotifyMessagesIncomingRead senderId={senderId} Messages={string.Join(",", unreadMessages)}");
            _core.SendBulkTextRead(senderId, unreadMessages.ToArray());
        }

        #endregion
    }
}
