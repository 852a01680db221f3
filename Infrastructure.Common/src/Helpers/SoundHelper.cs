/*
 * Plays the application's alert and notification sounds and tracks which waveOut output device
 * each session is assigned. Short clips (PTT tones, SOS and fence alarms, the in-chat message
 * tone) are SoundPlayer instances built lazily from profile paths or pack resources, and their
 * volume is set through the winmm waveOut volume. Repeating sounds (RTT alert, incoming call ring,
 * chat message) use WPF MediaPlayer instances whose MediaEnded handlers replay the file until a
 * count from the profile is reached. Public Play, Stop and SetVolume route each SoundType to its
 * player, and RefreshResourceStream drops a cached SoundPlayer so a changed profile path is picked
 * up on next use. Device lists come from winmm, with truncated names completed through NAudio, and
 * a shared concurrent map gives each session the first device index no other session holds.
 */
using CommonServiceLocator;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Authentication;
using Infrastructure.Common.Interfaces.Services;
using NAudio.CoreAudioApi;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace Infrastructure.Common.Helpers
{
    public static class SoundHelper
    {
        #region AudioApi

        /// <summary>
        /// Device count and capability queries go through the winmm waveOut API; waveOutGetDevCaps
        /// fills a WAVEOUTCAPS struct whose size must be passed in cbwoc.
        /// </summary>
        [DllImport("winmm.dll", SetLastError = true)]
        private static extern uint waveOutGetNumDevs();

        [DllImport("winmm.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern uint waveOutGetDevCaps(uint hwo, ref WAVEOUTCAPS pwoc, uint cbwoc);

        /// <summary>
        /// SetVolume is the only caller; it passes a zero handle and a 32-bit value carrying the
        /// same 16-bit level in both halves.
        /// </summary>
        [DllImport("winmm.dll")]
        private static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);

        #endregion

        /// <summary>
        /// Resolves the dispatcher information service on first use and caches its StoredDetails;
        /// while the service or its details resolve to null, the field stays null and the lookup is
        /// repeated on the next access. Many members below dereference StoredDetails directly, so
        /// they depend on it resolving.
        /// </summary>
        private static IUserProfileStoredDetails StoredDetails => _initializedStoredDetails ??= ServiceLocator.Current.TryResolve<IDispatcherInformationService>()?.StoredDetails;
                                                                   
        private static IUserProfileStoredDetails _initializedStoredDetails;

        /// <summary>
        /// Repeat counts come from the user profile, falling back to DefaultValues only when no
        /// profile is available.
        /// </summary>
        private static int SOSRepeatSoundTimes => StoredDetails?.SOSRepeatCount ?? DefaultValues.SosRepeatSoundTimes;
        private static int IncomingCallRepeatSoundTime => StoredDetails?.IncomingCallRepeatTime ?? DefaultValues.IncomingCallRepeatSoundTime;
        private static int RttRepeatSoundTimes => StoredDetails?.RTTSoundRepeatCount ?? DefaultValues.RTTRepeatSoundTimes;
        private static int ChatRepeatSoundTimes => StoredDetails?.ChatSoundRepeatCount ?? DefaultValues.ChatRepeatSoundTimes;

        /// <summary>
        /// Count MediaEnded events for the current RTT, incoming-call and chat playback; Play
        /// resets each to zero before starting, and the matching handler increments it.
        /// </summary>
        private static int _incomingRepeatation;
        private static int _rttRepeatation;
        private static int _chatRepeatation;

        /// <summary>
        /// Resolved once at type initialization; Play combines it with the mp3 file names for the
        /// MediaPlayer sounds.
        /// </summary>
        private static readonly Uri soundFolder = FindPath();
        /// <summary>
        /// Each SoundPlayer is created on first Value access through LoadResource; a null result
        /// from a failed load stays cached until RefreshResourceStream replaces the Lazy.
        /// </summary>
        private static Lazy<SoundPlayer> _pttPressByOtherPlayer = new Lazy<SoundPlayer>(() =>
        LoadResource(SoundType.PttPressByOther));
        private static Lazy<SoundPlayer> _pttReleaseByOtherPlayer = new Lazy<SoundPlayer>(() =>
            LoadResource(SoundType.PttReleaseByOther));
        private static Lazy<SoundPlayer> _pttReleasePlayer = new Lazy<SoundPlayer>(() =>
            LoadResource(SoundType.PttRelease));
        private static Lazy<SoundPlayer> _pttPressPlayer = new Lazy<SoundPlayer>(() =>
            LoadResource(SoundType.PttPress));

        private static Lazy<SoundPlayer> _sosSoundPlayer = new Lazy<SoundPlayer>(() =>
            LoadResource(SoundType.SOSAlert));

        private static Lazy<SoundPlayer> _fenceSoundPlayer = new Lazy<SoundPlayer>(() =>
            LoadResource(SoundType.FenceAlarm));

        private static Lazy<SoundPlayer> _imInActiveChatPlayer = new Lazy<SoundPlayer>(() =>
            LoadResource(SoundType.IMRecieivedInActiveChat));

        /// <summary>
        /// MediaPlayer instances take their starting volume from the profile when first created,
        /// which needs StoredDetails to be non-null; SetVolume changes it later. PublicationOnly
        /// lets concurrent first accesses each run the factory while only one result is kept.
        /// </summary>
        private static readonly Lazy<System.Windows.Media.MediaPlayer> incallRingPlayer = new Lazy<System.Windows.Media.MediaPlayer>(() =>
            new System.Windows.Media.MediaPlayer { Volume = StoredDetails.IncomingCallRingVolume }, LazyThreadSafetyMode.PublicationOnly);
        private static readonly Lazy<System.Windows.Media.MediaPlayer> rttPlayer = new Lazy<System.Windows.Media.MediaPlayer>(() =>
            new System.Windows.Media.MediaPlayer { Volume = StoredDetails.RTTVolumeLevel }, LazyThreadSafetyMode.PublicationOnly);

        private static readonly Lazy<System.Windows.Media.MediaPlayer> chatPlayer = new Lazy<System.Windows.Media.MediaPlayer>(() =>
            new System.Windows.Media.MediaPlayer { Volume = StoredDetails.ChatVolume }, LazyThreadSafetyMode.PublicationOnly);
        
        

        /// <summary>
        /// Session id to waveOut device index; read and written by the session-device methods and
        /// shared across threads.
        /// </summary>
        private static readonly ConcurrentDictionary<ulong, int> sessionToDevice = new ConcurrentDictionary<ulong, int>();
        /// <summary>
        /// Maps a truncated winmm device name to its full endpoint friendly name, including names
        /// that had no match.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> cutToFriendlyName = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Mirrors the native waveOut capabilities structure for marshalling, so field order and
        /// sequential layout must match it; CharSet.Auto matches the DllImport so the name is
        /// marshalled with the same character width.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct WAVEOUTCAPS
        {
            public UInt16 wMid;
            public UInt16 wPid;
            public UInt32 vDriverVersion;

            /// <summary>
            /// The native name buffer holds 32 characters, so longer device names arrive truncated;
            /// FixCutName restores them.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szPname;

            public UInt32 dwFormats;
            public UInt16 wChannels;
            public UInt16 wReserved1;
            public UInt32 dwSupport;
        }

        /// <summary>
        /// Each token source belongs to the current PlayLoop of its alarm; Stop cancels it.
        /// </summary>
        private static CancellationTokenSource _sosSoundLoopCts;
        private static CancellationTokenSource _fenceSoundLoopCts;
        /// <summary>
        /// True while any PlayLoop is running, whether SOS or fence; a fence request is ignored
        /// while it is set.
        /// </summary>
        private static bool _syncModeBusy;

        private static Uri FindPath()
        {
            // The assembly location is a file path, so appending "\..\" and letting Uri normalize
            // the dot segment yields the SoundResources folder beside the assembly; the trailing
            // backslash makes relative file names resolve inside that folder.
            return new Uri($"{Assembly.GetExecutingAssembly().Location}\\..\\SoundResources\\");
        }

        /// <summary>
        /// Maps a SoundType to a file path from the profile (PTT tones) or a pack URI inside the
        /// application (alarms and in-chat message tone) and builds a SoundPlayer from it.
        /// </summary>
        private static SoundPlayer LoadResource(SoundType soundType)
        {
            var resourcePath = string.Empty;

            #region Switch

            switch (soundType)
            {
                case SoundType.PttRelease:
                    resourcePath = StoredDetails.PttRelesedSoundPath;
                    break;
                case SoundType.PttPressByOther:
                    resourcePath = StoredDetails.PttInPressedSoundPath;
                    break;
                case SoundType.PttReleaseByOther:
                    resourcePath = StoredDetails.PttInRelesedSoundPath;
                    break;
                case SoundType.PttPress:
                    resourcePath = StoredDetails.PttPressedSoundPath;
                    break;
                case SoundType.SOSAlert:
                    resourcePath = "pack://application:,,,/SoundResources/incomingSOS.wav";
                    break;
                case SoundType.FenceAlarm:
                    resourcePath = "pack://application:,,,/SoundResources/FenceAlarm.wav";
                    break;
                case SoundType.IMRecieivedInActiveChat:
                    resourcePath = "pack://application:,,,/SoundResources/IMRcvInActiveChat.wav";
                    break;
            }

            #endregion

            try
            {
                // A file path from the user profile is loaded from disk. A missing resource makes
                // this throw; the error is logged and null is returned. Callers check Value for
                // null before playing, except the PttPress case.
                var uri = new Uri(resourcePath);
                // File URIs are opened from disk by local path; pack URIs are read as a stream
                // from the application's resources.
                return uri.IsFile ? new SoundPlayer(uri.LocalPath) : new SoundPlayer(Application.GetResourceStream(uri)?.Stream);
            }
            catch (Exception e)
            {
                LoggerHelper.Error($"fail to load {resourcePath}, ", e, nameof(LoadResource));
            }

            return null;
        }

        /// <returns>The amount of available devices</returns>
        public static uint GetOutputDevicesCount()
        {
            return waveOutGetNumDevs();
        }

        /// <summary>
        /// Fix device name from sizelimited libary
        /// </summary>
        /// <param name="cutName"></param>
        /// <returns></returns>
        private static string FixCutName(string cutName)
        {
            // A cache hit avoids enumerating audio endpoints again; GetSoundDevices calls this for
            // every device on each call.
            if (cutToFriendlyName.ContainsKey(cutName))
            {
                return cutToFriendlyName[cutName];
            }

            var fixedName = cutName;
            var devices = new MMDeviceEnumerator().EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active);

            // Only active render endpoints are searched, and the first whose friendly name begins
            // with the truncated name wins; with no match the truncated name is kept.
            var foundDevice = devices.FirstOrDefault(d => d.FriendlyName.StartsWith(cutName));
            if (foundDevice != null)
            {
                fixedName = foundDevice.FriendlyName;
            }

            // The result is stored even when unchanged, so an unmatched name is not searched again
            // for the life of the cache.
            cutToFriendlyName[cutName] = fixedName;
            return fixedName;
        }

        /// <returns>Structs with all the available device's capabilities </returns>
        public static WAVEOUTCAPS[] GetSoundDevices()
        {
            // Array length equals the winmm device count; the indexes here are the device ids used
            // by the session methods.
            var devicesCount = GetOutputDevicesCount();
            var result = new WAVEOUTCAPS[devicesCount];
            // One struct is reused for every call; because it is a value type, each assignment
            // into result stores a separate copy.
            WAVEOUTCAPS device = new WAVEOUTCAPS();

            for (uint i = 0; i < devicesCount; i++)
            {
                // The size argument tells winmm how much of the struct it may fill.
                waveOutGetDevCaps(i, ref device, (uint) Marshal.SizeOf(device));

                device.szPname = FixCutName(device.szPname);

                result[i] = device;
            }

            return result;
        }

        public static List<KeyValuePair<WAVEOUTCAPS, ushort>> GetAvailableChannels()
        {
            var result = new List<KeyValuePair<WAVEOUTCAPS, ushort>>();
            // Every device yields a mono entry (1); a second, stereo entry (2) is added only when
            // both bit tests pass. Example: a device reporting wChannels = 2 with bit 0x0008 set
            // in dwSupport gives two entries, one with 1 and one with 2.
            foreach (var device in GetSoundDevices())
            {
                result.Add(new KeyValuePair<WAVEOUTCAPS, ushort>(device, 1));
                // Is device support stereo and Mono?
                if ((device.dwSupport & 0x0008) > 0 && (device.wChannels & 2) > 0)
                {
                    result.Add(new KeyValuePair<WAVEOUTCAPS, ushort>(device, 2));
                }
            }

            return result;
        }

        /// <summary>
        /// This showld be called once per session
        /// </summary>
        /// <param name="sessionID"></param>
        /// <returns>Any available device'soundtype</returns>
        public static int GetOutputDeviceForSession(ulong sessionID)
        {
            // Assigns a waveOut device index to a session, reusing a still-valid earlier
            // assignment and otherwise preferring a device no other session holds.
            var devicesCount = GetOutputDevicesCount();
            if (devicesCount == 0)
            {
                LoggerHelper.Error("Cannot get any output device. devicesCount == 0, restart mdc2000", nameof(GetOutputDeviceForSession));
                // Invoke blocks until the restart request has run on the UI dispatcher; -1 then
                // tells the caller no device was assigned.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    RestartHelper.Restart(RestartReason.CannotGetOutputDevice);
                });

                return -1;
            }

            // Cleaning up..
            if (sessionToDevice.ContainsKey(sessionID))
            {
                // A stored index is kept while it is below the current device count; once devices
                // disappear and it falls out of range, the entry is removed and a new index is
                // chosen below.
                var deviceID = sessionToDevice[sessionID];
                // Does it exist?
                if (deviceID < devicesCount)
                {
                    return deviceID;
                }
                else
                {
                    ReleaseOutputDeviceForSession(sessionID);
                }
            }


            //Return the first availble device
            for (var deviceID = 0; deviceID < devicesCount; deviceID++)
            {
                // Picks the lowest index not held by any session. Example: with 3 devices and
                // other sessions on 0 and 1, this session gets 2.
                if (!sessionToDevice.Values.Contains(deviceID))
                {
                    // GetOrAdd keeps an entry another thread may have added meanwhile instead of
                    // overwriting it.
                    sessionToDevice.GetOrAdd(sessionID, deviceID);
                    return deviceID;
                }
            }

            // Reached when every index is taken, for example 3 devices already held by 3 sessions;
            // the new session then shares index 0.
            sessionToDevice.GetOrAdd(sessionID, 0);
            return 0; // Set device index to 0 (Microsoft Sound Mapper) if there is noting else.
        }

        /// <summary>
        /// Binds the session to the given index as is, replacing any earlier assignment, and
        /// returns it; only the zero-device case is checked.
        /// </summary>
        public static int GetOutputDeviceForSessionManually(ulong sessionID, int idOfOutputDevice)
        {
            // This should never happen.. But just in case..
            if (GetOutputDevicesCount() == 0)
            {
                LoggerHelper.Error("Cannot get any output device. devicesCount == 0, restart mdc2000", nameof(GetOutputDeviceForSessionManually));
                Application.Current.Dispatcher.Invoke(() =>
                {
                    RestartHelper.Restart(RestartReason.CannotGetOutputDevice);
                });

                return -1;
            }

            if (sessionToDevice.ContainsKey(sessionID))
            {
                sessionToDevice[sessionID] = idOfOutputDevice;
            }
            else
            {
                sessionToDevice.GetOrAdd(sessionID, idOfOutputDevice);
            }

            return idOfOutputDevice;
        }

        public static IEnumerable<ulong> GetSessionsSharingMyDevice(ulong sessionID)
        {
            // As an iterator this runs only when enumerated, so it reflects the map at that
            // moment; an unknown session yields an empty sequence.
            if (sessionToDevice.TryGetValue(sessionID, out int deviceID))
            {
                // Excludes the asking session and copies the keys into a list before iterating;
                // each key's device is then read again with TryGetValue, so a session released
                // meanwhile is skipped.
                var list = sessionToDevice.Keys.Where(k => !k.Equals(sessionID)).ToList();
                foreach (var k in list)
                {
                    if (sessionToDevice.TryGetValue(k, out int id) && id.Equals(deviceID))
                    {
                        yield return k;
                    }
                }
            }
        }

        public static IEnumerable<ulong> GetSessionsByDevice(int deviceID)
        {
            // The query is deferred and reads the live dictionary each time it is enumerated.
            return sessionToDevice.Where(v => v.Value.Equals(deviceID)).Select(z => z.Key);
        }

        /// <summary>
        /// Call this method right after session finished    
        /// </summary>
        /// <param name="sessionID"></param>
        public static void ReleaseOutputDeviceForSession(ulong sessionID)
        {
            // Frees the index for reuse by GetOutputDeviceForSession; an unknown session id is
            // ignored.
            sessionToDevice.TryRemove(sessionID, out _);
        }

        public static void RefreshResourceStream(SoundType soundType)
        {
            // Replacing the Lazy makes the next Play call run LoadResource again and so read the
            // current profile path; types with no SoundPlayer fall through unchanged.
            switch (soundType)
            {
                case SoundType.PttPress:
                    _pttPressPlayer = new Lazy<SoundPlayer>(() =>
                        LoadResource(SoundType.PttPress));
                    break;
                case SoundType.PttRelease:
                    _pttReleasePlayer = new Lazy<SoundPlayer>(() =>
                        LoadResource(SoundType.PttRelease));
                    break;
                case SoundType.PttPressByOther:
                    _pttPressByOtherPlayer = new Lazy<SoundPlayer>(() =>
                        LoadResource(SoundType.PttPressByOther));
                    break;
                case SoundType.PttReleaseByOther:
                    _pttReleaseByOtherPlayer = new Lazy<SoundPlayer>(() =>
                        LoadResource(SoundType.PttReleaseByOther));
                    break;
                case SoundType.SOSAlert:
                    _sosSoundPlayer = new Lazy<SoundPlayer>(() =>
                        LoadResource(SoundType.SOSAlert));
                    break;
                case SoundType.FenceAlarm:
                    _fenceSoundPlayer = new Lazy<SoundPlayer>(() =>
                        LoadResource(SoundType.FenceAlarm));
                    break;
                case SoundType.IMRecieivedInActiveChat:
                    _imInActiveChatPlayer = new Lazy<SoundPlayer>(() =>
                        LoadResource(SoundType.IMRecieivedInActiveChat));
                    break;
            }
        }

        public static void Play(SoundType soundType)
        {
            // All playback work, including MediaPlayer creation, is passed to
            // ThreadAwareBindableBase.OnUiThread; any exception inside is logged with the sound
            // type rather than thrown to the caller.
            ThreadAwareBindableBase.OnUiThread(() =>
            {
                try
                {
                    switch (soundType)
                    {
                        case SoundType.Error:
                            // Windows system sounds need no player or volume handling.
                            SystemSounds.Hand.Play(); return;
                        case SoundType.Information:
                            SystemSounds.Exclamation.Play(); return;
                        case SoundType.Warnning:
                            SystemSounds.Asterisk.Play(); return;

                        case SoundType.PttPress:
                            // A profile volume of zero turns the tone off. PTT press and
                            // press-by-other play synchronously, so the callback does not return
                            // until the clip ends; the release tones play asynchronously.
                            if (StoredDetails.PttPressVolume > 0d)
                            {
                                SetVolume(SoundType.PttPress, StoredDetails.PttPressVolume);
                                Play(_pttPressPlayer.Value, true);
                            }
                            return;
                        case SoundType.PttRelease:
                            // Release tones, SOS, fence and the in-chat tone are skipped when
                            // their SoundPlayer failed to load.
                            if (StoredDetails.PttReleaseVolume > 0d && _pttReleasePlayer.Value != null)
                            {
                                SetVolume(SoundType.PttRelease, StoredDetails.PttReleaseVolume);
                                Play(_pttReleasePlayer.Value, false);
                            }
                            return;
                        case SoundType.PttPressByOther:
                            if (StoredDetails.PttPressVolumeByOther > 0d && _pttPressByOtherPlayer.Value != null)
                            {
                                SetVolume(SoundType.PttPressByOther, StoredDetails.PttPressVolumeByOther);
                                Play(_pttPressByOtherPlayer.Value, true);
                            }
                            return;
                        case SoundType.PttReleaseByOther:
                            if (StoredDetails.PttReleaseVolumeByOther > 0d && _pttReleaseByOtherPlayer.Value != null)
                            {
                                SetVolume(SoundType.PttReleaseByOther, StoredDetails.PttReleaseVolumeByOther);
                                Play(_pttReleaseByOtherPlayer.Value, false);
                            }
                            return;
                        case SoundType.SOSAlert:
                            if (StoredDetails.SOSAlertsVolume > 0d && _sosSoundPlayer.Value != null)
                            {
                                SetVolume(SoundType.SOSAlert, StoredDetails.SOSAlertsVolume);
                                // The old token source is cancelled before a new one takes its
                                // place, so an earlier loop ends and Stop(SOSAlert) reaches the
                                // newest loop.
                                _sosSoundLoopCts?.Cancel();
                                _sosSoundLoopCts = new CancellationTokenSource();
                                // SOS repeats SOSRepeatSoundTimes times on a background task
                                // unless Stop(SOSAlert) cancels it.
                                PlayLoop(_sosSoundPlayer.Value, SOSRepeatSoundTimes, _sosSoundLoopCts.Token);
                            }
                            return;

                        case SoundType.FenceAlarm:

                            // _syncModeBusy is also set by a running SOS loop, so a fence alarm is
                            // dropped while SOS plays too.
                            if (_syncModeBusy) // A previous fence sound is still being played. 
                                return;

                            // The fence alarm reuses the SOS volume and the SOS repeat count.
                            if (StoredDetails.SOSAlertsVolume > 0d && _fenceSoundPlayer.Value != null)
                            {
                                SetVolume(SoundType.FenceAlarm, StoredDetails.SOSAlertsVolume);
                                _fenceSoundLoopCts = new CancellationTokenSource();
                                PlayLoop(_fenceSoundPlayer.Value, SOSRepeatSoundTimes, _fenceSoundLoopCts.Token);
                            }
                            return;

                            case SoundType.IMRecieivedInActiveChat:
                            if (_imInActiveChatPlayer.Value != null)
                            {
                                // Unlike the other SoundPlayer cases there is no zero check; the
                                // tone is started at whatever ChatVolume holds.
                                SetVolume(SoundType.IMRecieivedInActiveChat, StoredDetails.ChatVolume);
                                Play(_imInActiveChatPlayer.Value, false);
                            }
                            return;
                        default:
                            {
                                // Remaining types go to MediaPlayer; GetPlayer returns null for
                                // any type without one, which is logged below. Reading Value
                                // creates the player with its profile volume on first use.
                                var player = GetPlayer(soundType)?.Value;
                                if (player != null)
                                {
                                    Uri soundUri = null;
                                    switch (soundType)
                                    {
                                        case SoundType.Alert:
                                            // The handler is removed before being added so
                                            // repeated Play calls never attach it twice, and the
                                            // counter restarts so the repeat cycle begins fresh. A
                                            // repeat count of zero turns the sound off, leaving
                                            // the handler detached.
                                            player.MediaEnded -= RTTRepeatationHandler;
                                            _rttRepeatation = 0;
                                            if (RttRepeatSoundTimes == 0)
                                            {
                                                return;
                                            }
                                            player.MediaEnded += RTTRepeatationHandler;
                                            soundUri = new Uri(soundFolder, "IncomingAlert.mp3");
                                            break;
                                        case SoundType.IncomingCallRing:
                                            // Same pattern as the alert: detach, reset the
                                            // counter, skip on a zero count, then reattach.
                                            player.MediaEnded -= IncomingRepeatationHandler;
                                            _incomingRepeatation = 0;
                                            if (IncomingCallRepeatSoundTime == 0)
                                            {
                                                return;
                                            }
                                            player.MediaEnded += IncomingRepeatationHandler;
                                            soundUri = new Uri(soundFolder, "incomingCallRing.mp3");
                                            break;
                                        case SoundType.IMReceived:
                                            player.MediaEnded -= ChatRepeatationHandler;
                                            _chatRepeatation = 0;
                                            if (ChatRepeatSoundTimes == 0)
                                            {
                                                return;
                                            }
                                            player.MediaEnded += ChatRepeatationHandler;
                                            soundUri = new Uri(soundFolder, "IMRcv.mp3");
                                            break;
                                    }
                                    // GetPlayer returns a player only for the three types above,
                                    // so soundUri is always set here.
                                    Play(player, soundUri);
                                }
                                else
                                {
                                    LoggerHelper.Debug($"player = null", nameof(Play));
                                }
                            }
                            break;
                    }
                }
                catch (Exception e)
                {
                    LoggerHelper.Error("Fail to play " + soundType, e, nameof(Play));
                }
            });
        }

        /// <summary>
        /// Plays the sound synchronously the given number of times unless cancelled
        /// </summary>
        /// <param name="player"></param>
        /// <param name="numOfIterations"></param>
        /// <param name="token"></param>
        private static async void PlayLoop(SoundPlayer player, int numOfIterations, CancellationToken token)
        {
            // The loop runs on a thread-pool task so the repeated PlaySync calls do not block the
            // caller; the method is async void, so the caller does not wait for it.
            await Task.Run(() =>
            {
                _syncModeBusy = true;
                for (var i = 0; i < numOfIterations; i++)
                {
                    // Cancellation is checked only between iterations, so Stop takes effect once
                    // the clip currently playing has finished. Example: with a count of 3 and Stop
                    // during the second play, the second finishes and the third never starts.
                    if (token.IsCancellationRequested)
                        break;

                    // Each PlaySync returns when the clip ends, so the repeats follow one after
                    // another.
                    Play(player, true);
                }

                // Cleared when the loop ends, whether it ran out of iterations or was cancelled.
                _syncModeBusy = false;
            });
        }

        /// <summary>
        /// Called on each MediaEnded. With RttRepeatSoundTimes = 3, the first two ends (counts 1
        /// and 2) rewind and replay, and the third (3 % 3 == 0) detaches the handler and stops, for
        /// three plays in all; a count of 1 stops after the first play.
        /// </summary>
        private static void RTTRepeatationHandler(object sender, EventArgs e)
        {
            if (sender is System.Windows.Media.MediaPlayer player)
            {
                _rttRepeatation++;
                // The non-zero check keeps the modulo from dividing by zero if the setting became
                // 0 after playback started; that case stops at once.
                if (RttRepeatSoundTimes != 0 && _rttRepeatation % RttRepeatSoundTimes != 0)
                {
                    player.Position = TimeSpan.Zero;
                    player.Play();
                }
                else
                {
                    player.MediaEnded -= RTTRepeatationHandler;
                    player.Stop();
                }
            }
        }

        /// <summary>
        /// Same counting as RTTRepeatationHandler for chat sounds, using ChatRepeatSoundTimes; here
        /// the player is stopped before the handler is detached.
        /// </summary>
        private static void ChatRepeatationHandler(object sender, EventArgs e)
        {
            if (sender is System.Windows.Media.MediaPlayer player)
            {
                _chatRepeatation++;
                if (ChatRepeatSoundTimes != 0 && _chatRepeatation % ChatRepeatSoundTimes != 0)
                {
                    player.Position = TimeSpan.Zero;
                    player.Play();
                }
                else
                {
                    player.Stop();
                    player.MediaEnded -= ChatRepeatationHandler;
                }
            }
        }

        /// <summary>
        /// Same counting for the incoming-call ring, using IncomingCallRepeatSoundTime.
        /// </summary>
        private static void IncomingRepeatationHandler(object sender, EventArgs e)
        {
            if (sender is System.Windows.Media.MediaPlayer player)
            {
                _incomingRepeatation++;
                if (IncomingCallRepeatSoundTime != 0 && _incomingRepeatation % IncomingCallRepeatSoundTime != 0)
                {
                    // play same file again
                    player.Position = TimeSpan.Zero;
                    player.Play();
                }
                else
                {
                    player.MediaEnded -= IncomingRepeatationHandler;
                    player.Stop();
                }
            }
        }

        /// <summary>
        /// A MediaPlayer may only be used from the dispatcher thread it was created on, so calls
        /// from other threads are posted there asynchronously and the method returns immediately.
        /// </summary>
        private static void Play(System.Windows.Media.MediaPlayer player, Uri soundUri)
        {
            if (player == null)
            {
                return;
            }

            if (!player.Dispatcher.CheckAccess())
            {
                player.Dispatcher.InvokeAsync(() =>
                {
                    Play(player, soundUri);
                });
                return;
            }

            // Opening the Uri replaces whatever file the player had loaded before Play starts it.
            player.Open(soundUri);
            player.Play();
        }

        /// <summary>
        /// Playback errors, such as an unreadable stream, are logged instead of thrown; sync uses
        /// PlaySync, which blocks the calling thread until the clip finishes.
        /// </summary>
        private static void Play(SoundPlayer player, bool sync = false)
        {
            try
            {

                if (sync)
                {
                    player.PlaySync();
                }
                else
                {
                    player.Play();
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error($"fail to play sound, ", e, nameof(Play));
            }
        }

        /// <summary>
        /// Maps the three MediaPlayer-based types to their players; every other type gets null and
        /// a debug log, and callers check for null.
        /// </summary>
        private static Lazy<System.Windows.Media.MediaPlayer> GetPlayer(SoundType type)
        {
            switch (type)
            {
                case SoundType.Alert:
                    return rttPlayer;
                case SoundType.IncomingCallRing:
                    return incallRingPlayer;
                case SoundType.IMReceived:
                    return chatPlayer;
                default:
                    LoggerHelper.Debug("Couldn't get the following soundType: " + type, nameof(GetPlayer));
                    return null;
            }
        }

        public static void Stop(SoundType soundType)
        {
            switch (soundType)
            {
                case SoundType.SOSAlert:
                    // Cancels the running loop; the clip already playing still finishes.
                    _sosSoundLoopCts?.Cancel();
                    break;

                case SoundType.FenceAlarm:
                    _fenceSoundLoopCts?.Cancel();
                    break;

                default:
                    var player = GetPlayer(soundType);
                    // A player that was never created has nothing to stop, and reading Value would
                    // create it.
                    if (player?.IsValueCreated != true)
                    {
                        return;
                    }

                    Stop(player.Value);
                    break;
            }
        }

        private static void Stop(System.Windows.Media.MediaPlayer player)
        {
            if (player == null)
            {
                return;
            }

            // Same dispatcher rule as Play: stopping from another thread is posted to the player's
            // thread.
            if (!player.Dispatcher.CheckAccess())
            {
                player.Dispatcher.InvokeAsync(() =>
                {
                    Stop(player);
                });
                return;
            }

            player.Stop();
        }

        /// <summary>
        /// SoundPlayer types all write the same zero-handle waveOut volume, so whichever was set
        /// last applies to all of them; MediaPlayer types set their own player's Volume. The volume
        /// is taken as a fraction from 0 to 1.
        /// </summary>
        public static void SetVolume(SoundType soundType, double volume)
        {
            switch (soundType)
            {
                case SoundType.PttPress:
                case SoundType.PttRelease:
                case SoundType.PttPressByOther:
                case SoundType.PttReleaseByOther:
                case SoundType.SOSAlert:
                case SoundType.FenceAlarm:
                case SoundType.IMRecieivedInActiveChat:
                    // Example: volume 0.5 gives percentage 50, newVolume 65535 * 50 / 100 = 32767
                    // in integer division, and the packed value 0x7FFF7FFF with the same level in
                    // both halves; volume 1.0 gives 0xFFFFFFFF.
                    var percentageToSet = (ushort)(volume * 100); //Calc the percentage
                    var newVolume = ((65535 * percentageToSet) / 100);
                    var newVolumeAllChannels = (uint)(newVolume & 0xffff) | (uint)(newVolume << 16);
                    waveOutSetVolume(IntPtr.Zero, newVolumeAllChannels);
                    break;
                default:
                    var player = GetPlayer(soundType);
                    if (player == null)
                        break;
                    // Reading Value creates the player if needed, so the new volume is kept for
                    // later playback.
                    player.Value.Volume = volume;
                    break;
            }
        }

        /// <summary>
        /// Reports the MediaPlayer volume, creating the player if needed; SoundPlayer types and
        /// other types without a MediaPlayer return 0.
        /// </summary>
        public static double GetVolume(SoundType soundType)
        {
            var player = GetPlayer(soundType);
            return player?.Value.Volume ?? 0;
        }
    }
}
