/*
 * Manages one call session in the UI: it builds the details, log, PTT and presence child view
 * models, picks an audio output device and volume, and starts recording when the dispatcher's
 * recording privilege requires or allows it. Every event subscription delivers on the UI thread
 * and is filtered by SessionID, so each handler changes only this session's call state. Volume and
 * mute flow in both directions: a user change calls the PTX service and stores the volume per
 * device, while a change reported by others sets _volumeChangedByOther so the setters only update
 * local state. Dispose disposes the child view models, announces that recording has stopped,
 * releases the output device and unsubscribes from most of the events.
 */
namespace BusinessModules.SessionModule.ViewModels
{
	using System;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using Infrastructure.Common;
	using Infrastructure.Common.Events;
	using Infrastructure.Common.Helpers;
	using Infrastructure.Common.Interfaces.Contacts;
	using Infrastructure.Common.Interfaces.Services;
	using Infrastructure.Common.Interfaces.Session;
	using IprsHandler;
	using Prism.Commands;
	using Prism.Events;
	using Prism.Regions;
	using UserMessage = Infrastructure.Common.Enums.UserMessageOption;
	using static Infrastructure.Common.Helpers.LoggerHelper;
	using static Infrastructure.Common.Helpers.UserInteractionHelper;
	using static Infrastructure.Localization.LocalizeMarkupExtension;
	using Infrastructure.Common.Enums;
	using EO.Wpf;

	public class SessionContainerViewModel : BaseViewModel, ISessionContainerVM
	{
		private readonly ISessionData _data;
		private readonly IPTXService _ptxService;

		private double _sessionVolume;
		private bool _isMuted;
		private bool _volumeChangedByOther;

		private SessionPresenceViewModel sessionPresenceDataContext;
		private SessionLogViewModel sessionLogDataContext;
		private SessionPTTViewModel sessionPttDataContext;
		private SessionDetailsViewModel sessionDetailsDataContext;
		private string _selectedOutputDevice;
		/// <summary>
		/// When this is set and PTT becomes enabled, PttEnabledChanged clears it and executes the
		/// PTT view model's DownCommand; it is volatile so each read sees the latest write from any
		/// thread.
		/// </summary>
		public volatile bool IsWaitingForCompleteTalkerRejection;
		private ObservableCollection<string> outputDevices;
		private DelegateCommand endSession;
		private DelegateCommand toggleIsRecording;
		private bool canCloseSession;
		private string _fileName;
		private bool isSelected;

		public IDispatcherInformationService DispatcherInfo { get; }

		public SessionPresenceViewModel SessionPresenceDataContext
		{
			get { return this.sessionPresenceDataContext; }
			set
			{
				if (object.Equals(this.sessionPresenceDataContext, value))
				{
					return;
				}

				this.sessionPresenceDataContext = value;
				this.OnPropertyChanged(nameof(this.SessionPresenceDataContext));
			}
		}

		public SessionLogViewModel SessionLogDataContext
		{
			get { return this.sessionLogDataContext; }
			set
			{
				if (object.Equals(this.sessionLogDataContext, value))
				{
					return;
				}

				this.sessionLogDataContext = value;
				this.OnPropertyChanged(nameof(this.SessionLogDataContext));
			}
		}

		public SessionPTTViewModel SessionPTTDataContext
		{
			get => this.sessionPttDataContext;
			set
			{
				if (object.Equals(this.sessionPttDataContext, value))
				{
					return;
				}

				this.sessionPttDataContext = value;
				this.OnPropertyChanged(nameof(this.SessionPTTDataContext));
			}
		}

		public SessionDetailsViewModel SessionDetailsDataContext
		{
			get
			{
				return this.sessionDetailsDataContext;
			}

			set
			{
				if (object.Equals(this.sessionDetailsDataContext, value))
				{
					return;
				}

				this.sessionDetailsDataContext = value;
				this.OnPropertyChanged(nameof(this.SessionDetailsDataContext));
			}
		}

		public ObservableCollection<string> OutputDevices
		{
			get => this.outputDevices;
			set
			{
				if (object.Equals(this.outputDevices, value))
				{
					return;
				}

				this.outputDevices = value;
				this.OnPropertyChanged(nameof(this.OutputDevices));
			}
		}

		public string SelectedOutputDevice
		{
			get => this._selectedOutputDevice;
			set
			{
				// The checks below act only on a non-null name that is present in OutputDevices.
				if (string.Equals(this._selectedOutputDevice, value,StringComparison.Ordinal))
				{
					return;
				}

				if (value != null && this._selectedOutputDevice != value && OutputDevices.Contains(value))
				{
					// The device index is looked up again by name because the system device list
					// can change after OutputDevices was filled.
					var index = Array.FindIndex(SoundHelper.GetSoundDevices(),
						d => d.szPname == value);
					if (index == -1)
					{
						// The device has gone, so it is dropped from the list. Clearing the field
						// and raising a change makes the view drop the stale choice, and the old
						// name is then assigned back through this setter so it is checked again.
						// For example, picking an unplugged "Headset" while "Speakers" is selected
						// removes "Headset" and leaves "Speakers" selected.
						ShowInfoMessageAsync(Localize<string>("OutputNotFound_Msg"),
							Localize<string>("NotFound_Title"), UserMessage.OK);
						OutputDevices.Remove(value);
						var oldValue = this._selectedOutputDevice;
						this._selectedOutputDevice = null;
						this.OnPropertyChanged(nameof(this.SelectedOutputDevice));
						this.SelectedOutputDevice = oldValue;
					}
					else
					{
						this._selectedOutputDevice = value;
						this.OnPropertyChanged(nameof(SelectedOutputDevice));
						// The service and SoundHelper both get the new index, and the volume
						// stored for this device is restored; a device with no stored entry gets
						// 50, which is also stored.
						this._ptxService.SetOutputDevice(index, this.SessionID);
						SoundHelper.GetOutputDeviceForSessionManually(this.SessionID, index);
						this.SessionVolume = DispatcherInfo.StoredDetails.OutputDeviceVolumeDictionary.GetOrAdd(
							value, 50);
					}
				}
			}
		}

		public SessionContainerViewModel()
		{
		}

		public SessionContainerViewModel(ISessionData data, IRegionManager rm, IContactsManagerPrismService cs, IDispatcherInformationService ns, IPTXService ps)
		{
			Trace("SessionContainerViewModel.ctor -> called");
			this._data = data;
			this._ptxService = ps;
			this.ContactsManager = cs;
			this.RegionManager = rm;
			this.DispatcherInfo = ns;
			// CreateContentViewModels must run before the PTT child is used on the next lines, and
			// RegisterToEvents runs before UpdateFromData so the handlers are in place when the
			// initial state is applied.
			this.CurrentCall = data.Call;
			this.SessionID = data.Id;
			this.EndSession = new DelegateCommand(this.EndSessionCmd);
			// The command can run only when recording is Optional for this dispatcher.
			this.ToggleIsRecording = new DelegateCommand(this.ToggleIsRecordingExecute,
				() => DispatcherInfo.RecordingPrivilege == RecordingOptions.Optional);
			this.CreateContentViewModels();
			// For SOS calls this flag makes PttEnabledChanged start remote recording the first
			// time PTT becomes enabled.
			this.SessionPTTDataContext.WaitingForPTTEnabledToStartRecordSOSSession = this.CurrentCall.Identifier.Type.Equals(PTXCallType.SOS);
			this.RegisterToEvents();
			this.UpdateFromData();

			// A call counts as received when we did not start it and its type shares a flag with
			// RadioCallTypes. PTT starts disabled for received radio calls and for SOS calls; for
			// any other call it is enabled unless the mic is muted. This overrides the value that
			// UpdateFromData set.
			var areWeReceivingCall = !this.CurrentCall.IsInitiator &&
			                         (this.CurrentCall.Identifier.Type & PTXCallType.RadioCallTypes) != 0;
			this.CurrentCall.PTTEnabled = (areWeReceivingCall || this.CurrentCall.Identifier.Type.Equals(PTXCallType.SOS)) ? false : !this.CurrentCall.IsMicMuted;
			// Obligatory always starts recording; Optional starts it only when recording is on by
			// default or the call is SOS; any other privilege leaves it off.
			if (this.DispatcherInfo.RecordingPrivilege == RecordingOptions.Obligatory ||
			    (this.DispatcherInfo.RecordingPrivilege == RecordingOptions.Optional && (ns.StoredDetails.DefaultIsRecording || this.CurrentCall.Identifier.Type.Equals(PTXCallType.SOS))))
			{
				this.UpdateRecordingState(true);
			}

			this.OutputDevices = new ObservableCollection<string>(SoundHelper.GetSoundDevices().Select(d => d.szPname));
			// SetOutputDevice is async void, so the constructor returns without waiting for the
			// device to be chosen.
			SetOutputDevice();

			//insert to default callback list
			if (this.CurrentCall.Identifier.Type.Equals(PTXCallType.Group))
			{
				var defaultCB = ns.StoredDetails.DefaultRadioList;
				if (defaultCB != null && !defaultCB.Contains(this.SessionID))
				{
					defaultCB.Add(this.SessionID);
				}
			}
		}

		private void CreateContentViewModels()
		{
			this.SessionDetailsDataContext = new SessionDetailsViewModel(this);
			this.SessionLogDataContext = new SessionLogViewModel();
			this.SessionPTTDataContext = new SessionPTTViewModel(this);
			this.SessionPresenceDataContext = new SessionPresenceViewModel(this);
		}

		private async void SetOutputDevice()
		{
			// This waits until the call status leaves Connected or three seconds pass, whichever
			// comes first, by polling every millisecond. It then cancels the other task. WhenAny
			// does not rethrow the cancellation that the other task ends with.
			var cts = new CancellationTokenSource();
			var delay = Task.Run(async () => await Task.Delay(TimeSpan.FromSeconds(3), cts.Token), cts.Token);
			var ptxStateChangedTask = Task.Run(async () =>
			{
				while (this._data.CallStatus.Equals(PTXCallStatus.Connected) && !cts.IsCancellationRequested)
				{
					await Task.Delay(TimeSpan.FromMilliseconds(1), cts.Token).ConfigureAwait(false);
				}
			}, cts.Token);

			await Task.WhenAny(ptxStateChangedTask, delay).ConfigureAwait(false);
			cts.Cancel();

			// A device is assigned only when the status then has the Active flag.
			// IsAlwaysDefaultOutputDevice forces index 0; otherwise SoundHelper chooses the index,
			// and -1 means no device, so nothing is set.
			if ((this._data.CallStatus & PTXCallStatus.Active) != 0)
			{
				var index = this.DispatcherInfo.StoredDetails.IsAlwaysDefaultOutputDevice
					? SoundHelper.GetOutputDeviceForSessionManually(this.SessionID, 0)
					: SoundHelper.GetOutputDeviceForSession(this.SessionID);
				if (index == -1)
				{
					return;
				}

				this._ptxService.SetInputDevice(0, this.SessionID);
				this._ptxService.SetOutputDevice(index, this.SessionID);

				// The backing field is set directly so that the SelectedOutputDevice setter does
				// not run its lookup and send the device to the service a second time. Because of
				// ConfigureAwait(false), this code may run off the UI thread.
				this._selectedOutputDevice = SoundHelper.GetSoundDevices()[index].szPname;
				this.RaisePropertyChanged(nameof(SelectedOutputDevice));

				this.SessionVolume = DispatcherInfo.StoredDetails.OutputDeviceVolumeDictionary.GetOrAdd(
					this._selectedOutputDevice, 50);
			}
		}

		private void ToggleIsRecordingExecute()
		{
			if (this.CurrentCall == null)
			{
				return;
			}

			// The flag is flipped first so UpdateRecordingState receives the new wanted state and
			// calls start or stop to match it.
			this.CurrentCall.IsRecording = !this.CurrentCall.IsRecording;
			this.UpdateRecordingState(this.CurrentCall.IsRecording);
		}

		private void UpdateFromData()
		{
			if (this._data == null)
			{
				return;
			}

			// Applies the session data's initial PTT and end flags before any events arrive.
			this.PttEnabledChanged(this._data.PttEnabled);
			this.EndEnabledChanged(this._data.EndEnabled);
		}

		public DelegateCommand EndSession
		{
			get { return this.endSession; }
			set
			{
				if (object.Equals(this.endSession, value))
				{
					return;
				}

				this.endSession = value;
				this.OnPropertyChanged(nameof(this.EndSession));
			}
		}

		public DelegateCommand ToggleIsRecording
		{
			get { return this.toggleIsRecording; }
			set
			{
				if (object.Equals(this.toggleIsRecording, value))
				{
					return;
				}

				this.toggleIsRecording = value;
				this.OnPropertyChanged(nameof(this.ToggleIsRecording));
			}
		}

		public bool CanCloseSession
		{
			get { return this.canCloseSession; }
			set
			{
				if (this.canCloseSession == value)
				{
					return;
				}

				this.canCloseSession = value;
				this.OnPropertyChanged(nameof(this.CanCloseSession));
			}
		}

		public ICall CurrentCall { get; }

		public ulong SessionID { get; }

		public IRegionManager RegionManager { get; }

		public IContactsManagerPrismService ContactsManager { get; }

		public double SessionVolume
		{
			get { return this._sessionVolume; }
			set
			{
				if (this._sessionVolume == value)
				{
					return;
				}

				// A value reported by others is stored as it is, without calling the service back.
				if (this._volumeChangedByOther)
				{
					this._sessionVolume = value;
					this.OnPropertyChanged(nameof(this.SessionVolume));
				}
				else
				{
					// A user value is cut down to a whole number, and a change smaller than 1 is
					// ignored. For example, going from 50 to 50.7 gives 50 and nothing happens,
					// while 51.2 stores 51, sends it to the service and records it for the
					// selected device.
					int intVal = (int) value;
					if (Math.Abs(this._sessionVolume - intVal) < 1)
					{
						return;
					}

					this._sessionVolume = intVal;
					this.OnPropertyChanged(nameof(this.SessionVolume));

					// Indeterminate is passed as the mute state here; IsMuted passes Checked or
					// Unchecked instead.
					this._ptxService.SetVoiceVolume(intVal, this.SessionID,CheckState.Indeterminate, false);
					if (SelectedOutputDevice != null)
					{
						this.DispatcherInfo.StoredDetails.OutputDeviceVolumeDictionary[SelectedOutputDevice] = this._sessionVolume;
					}
				}
			}
		}

		public bool IsMuted
		{
			get { return this._isMuted; }
			set
			{
				if (this._isMuted == value)
				{
					return;
				}

				// Only a user change is pushed to the service, using the current whole-number
				// volume.
				if (!this._volumeChangedByOther)
				{
					this._ptxService.SetVoiceVolume((int)this.SessionVolume, this.SessionID, 
						value ? CheckState.Checked : CheckState.Unchecked, false);
				}

				this._isMuted = value;
				this.OnPropertyChanged(nameof(this.IsMuted));
			}
		}

		public bool IsSelected
		{
			get
			{
				return this.isSelected;
			}

			set
			{
				if (this.isSelected == value)
				{
					return;
				}

				this.isSelected = value;
				this.OnPropertyChanged(nameof(this.IsSelected));
			}
		}

		private void EndSessionCmd()
		{
			Trace("called");

			// An SOS session has its remote recording stopped before the end request is published;
			// closing the session is left to whoever handles EndSessionRequested.
			if (CurrentCall.Identifier.Type.Equals(PTXCallType.SOS))
			{
				CurrentCall.RemoteRecord(false);
			}

			this.EventService.GetEvent<EndSessionRequested>().Publish(this);
			
		}

		private void UpdateRecordingState(bool turnOn)
		{
			// Starting a recording uses the call identifier, while stopping it uses the session
			// ID.
			if (turnOn)
			{
				this._ptxService.StartRecordToFile(this.CurrentCall.Identifier);
			}
			else
			{
				this._ptxService.StopRecordToFile(this.SessionID);
			}

			this.CurrentCall.IsRecording = turnOn;
		}

		private void RegisterToEvents()
		{
			// ThreadOption.UIThread makes every handler run on the UI thread, so each one can set
			// bound properties directly.
			this.EventService.GetEvent<PTXTalkerNameArrived>().Subscribe(this.OnCurrentTalkerChanged, ThreadOption.UIThread);
			this.EventService.GetEvent<PTTEnabledChanged>().Subscribe(this.OnPttEnabledChanged, ThreadOption.UIThread);
			this.EventService.GetEvent<EndEnabledChanged>().Subscribe(this.OnEndEnabledChanged, ThreadOption.UIThread);
			this.EventService.GetEvent<IsRecordingChanged>().Subscribe(this.OnIsRecordingChanged, ThreadOption.UIThread);
			this.EventService.GetEvent<PTXDeviceVolumeChangedByOther>().Subscribe(this.OnVolumeChangedByOther,ThreadOption.UIThread);
			this.EventService.GetEvent<PrivilegesUpdated>().Subscribe(this.OnUpdatePrivileges, ThreadOption.UIThread);
		}

		/// <summary>
		/// The privilege is read from DispatcherInfo rather than from the argument. Forbidden stops
		/// a running recording and Obligatory starts a stopped one; Optional leaves the current
		/// state alone.
		/// </summary>
		private void OnUpdatePrivileges(DispatcherPrivilege obj)
		{
			if (CurrentCall.IsRecording && DispatcherInfo.RecordingPrivilege == RecordingOptions.Forbidden)
			{
				UpdateRecordingState(false);
			}
			else if (CurrentCall.IsRecording == false && DispatcherInfo.RecordingPrivilege == RecordingOptions.Obligatory)
			{
				UpdateRecordingState(true);
			}
		}

		private void OnVolumeChangedByOther((ulong sessionId, int volume, CheckState isMuted) obj)
		{
			if (this.SessionID != obj.sessionId)
			{
				return;
			}

			// The flag stays set while IsMuted and SessionVolume are assigned, so those setters
			// only update state. Indeterminate leaves IsMuted unchanged.
			this._volumeChangedByOther = true;
			if (obj.isMuted.Equals(CheckState.Checked))
			{
				IsMuted = true;
			}
			else if (obj.isMuted.Equals(CheckState.Unchecked))
			{
				IsMuted = false;
			}

			SessionVolume = obj.volume;

			this._volumeChangedByOther = false;
		}

		private void OnIsRecordingChanged((bool isRecording, ulong sessionId, string fileName) o)
		{
			if (!o.sessionId.Equals(this.SessionID))
			{
				return;
			}

			this.CurrentCall.IsRecording = o.isRecording;
			// The file name is kept only while recording, and log entries created afterwards are
			// tagged with it.
			this._fileName = o.isRecording ? o.fileName : null;
		}

		private void OnEndEnabledChanged((bool pttEnabled, ulong sessionId) o)
		{
			if (!o.sessionId.Equals(this.SessionID))
			{
				return;
			}

			// The first tuple item is passed on as the end-enabled flag.
			this.EndEnabledChanged(o.pttEnabled);
		}

		private void EndEnabledChanged(bool enabled)
		{
			this.CanCloseSession = enabled;
		}

		private void OnPttEnabledChanged((bool enabled, ulong sessionId) o)
		{
			if (!o.sessionId.Equals(this.SessionID))
			{
				return;
			}

			this.PttEnabledChanged(o.enabled);
		}

		private void PttEnabledChanged(bool enabled)
		{
			if (this.CurrentCall == null)
			{
				return;
			}

			// The call's flag is updated even when PTT is disabled; the follow-up actions below
			// run only when it becomes enabled.
			this.CurrentCall.PTTEnabled = enabled;
			if (!enabled || this.CurrentCall.Identifier == null)
			{
				return;
			}

			// A pending talker rejection finishes here by pressing PTT down.
			if (this.IsWaitingForCompleteTalkerRejection)
			{
				this.IsWaitingForCompleteTalkerRejection = false;
				Trace("rejection completed successfully");
				this.SessionPTTDataContext?.DownCommand?.Execute();
			}
			if (this.CurrentCall.Identifier.Type.Equals(PTXCallType.SOS))
			{
				// For SOS calls, the first enable starts remote recording and clears the flag. A
				// later enable presses PTT down if the PTT view model is waiting to talk.
				if (this.SessionPTTDataContext?.WaitingForPTTEnabledToStartRecordSOSSession ?? false)
				{
					this.CurrentCall.RemoteRecord(true);
					this.SessionPTTDataContext.WaitingForPTTEnabledToStartRecordSOSSession = false;
				}
				else if (this.SessionPTTDataContext?.WaitingForPTTEnabledToTalkDuringSOSSession ?? false)
				{
					this.SessionPTTDataContext?.DownCommand?.Execute();
				}
			}
		}

		private void OnCurrentTalkerChanged((PTXTalkerStatus status, IContact currentTalker, ulong sessionId, DateTime time) o)
		{
			if (!o.sessionId.Equals(this.SessionID) || this.CurrentCall == null)
			{
				return;
			}

			switch (o.status)
			{
				//publish that he has finished speaking;
				case PTXTalkerStatus.Finished: // ListenFinished has the same value
					// The same talker is cleared when a Finished event carries no new talker.
					if (this.CurrentCall.CurrentTalker != null && o.currentTalker == null)
					{
						EventService.GetEvent<CurrentTalkerFinishedSpeaking>()
							.Publish((this.CurrentCall.CurrentTalker, SessionID));
					}

					break;
				case PTXTalkerStatus.NotSupported:
					// The dispatcher's own name is logged only when the status first becomes
					// NotSupported, not on repeated events.
					if (this.CurrentCall.CurrentTalkerStatus != PTXTalkerStatus.NotSupported)
					{
						this.SessionLogDataContext.TalkerChanged(this.DispatcherInfo.DispatcherUserDisplayName,
							o.time, this._fileName);
					}

					break;
				case PTXTalkerStatus.Speaking:
					// Going from no talker to a talker publishes a start. Switching from talker A
					// to a different talker B publishes A finished and then B started. In both
					// cases the new talker is logged with the current recording file name.
					if (this.CurrentCall.CurrentTalker == null && o.currentTalker != null)
					{
						//the old current talker is null, and a new current talker has arrived
						//publish that he started speaking
						EventService.GetEvent<CurrentTalkerStartedSpeaking>()
							.Publish((o.currentTalker, SessionID, o.time));
						SessionLogDataContext.TalkerChanged(o.currentTalker.Name, o.time, this._fileName);
					}
					else if (this.CurrentCall.CurrentTalker != null && o.currentTalker != null &&
					         !this.CurrentCall.CurrentTalker.IsEqual(o.currentTalker))
					{
						//the old current talker has finished speaking
						//publish that he has finished speaking
						EventService.GetEvent<CurrentTalkerFinishedSpeaking>()
							.Publish((this.CurrentCall.CurrentTalker, SessionID));
						//the new talker has started speaking
						//publish that he has started speaking
						EventService.GetEvent<CurrentTalkerStartedSpeaking>()
							.Publish((o.currentTalker, SessionID,o.time));
						SessionLogDataContext.TalkerChanged(o.currentTalker.Name, o.time, this._fileName);
					}

					break;
			}

			this.CurrentCall.CurrentTalkerStatus = o.status;
			this.CurrentCall.CurrentTalker = o.currentTalker;
			// Only the selected session reports its talker changes, publishing the talker's name
			// (null when nobody is speaking) and the call's name.
			if (this.IsSelected)
			{
				EventService.GetEvent<OtherTalkerInSelectedSessionChanged>()
					.Publish((o.currentTalker?.Name, CurrentCall.Identifier.Name));
			}
		}




		protected override void Dispose(bool disposing)
		{
			this.SessionDetailsDataContext?.Dispose();
			this.SessionLogDataContext?.Dispose();
			this.SessionPTTDataContext?.Dispose();
			this.SessionPresenceDataContext?.Dispose();
			// Other listeners are told this session is no longer recording before its output
			// device is released and its handlers are unsubscribed.
			EventService.GetEvent<IsRecordingChanged>().Publish((false, this.SessionID, string.Empty));
			SoundHelper.ReleaseOutputDeviceForSession(SessionID);

			this.EventService.GetEvent<PTXTalkerNameArrived>().Unsubscribe(this.OnCurrentTalkerChanged);
			this.EventService.GetEvent<PTTEnabledChanged>().Unsubscribe(this.OnPttEnabledChanged);
			this.EventService.GetEvent<EndEnabledChanged>().Unsubscribe(this.OnEndEnabledChanged);
			this.EventService.GetEvent<IsRecordingChanged>().Unsubscribe(this.OnIsRecordingChanged);
			this.EventService.GetEvent<PTXDeviceVolumeChangedByOther>().Unsubscribe(OnVolumeChangedByOther);
		}
	}
}
