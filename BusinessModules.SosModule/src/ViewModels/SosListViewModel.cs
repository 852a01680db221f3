/*
 * Keeps the dispatcher's observable list of SOS alerts in step with three sources and lets the
 * user act on the selected one. At sign-in the open alerts are loaded from the archive. If
 * lone-worker login succeeds, the last lone-worker events are added and a subscription is opened.
 * PTX SOS actions arrive through the event aggregator. Incoming actions are matched to a record by
 * id and appended; an unknown id creates a new SosRecord. The approve, renounce and cleanup
 * commands choose an action type from the selected record's last action. They send it over the
 * lone-worker proxy or the PTX service, then append it to the record locally.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Prism.Events;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.SOS;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Services;
using BusinessModules.SosModule.Properties;
using Prism.Commands;
using Infrastructure.Common.Interfaces;
using Proxies.ProxyServices.PTX;
using Proxies.ProxyServices.SOS.Objects;
using CommonServiceLocator;
using Prism.Regions;
using Proxies.ProxyServices;
using Infrastructure.Common.Helpers;
using IprsHandler;
using Infrastructure.Common;
using BusinessModules.SosModule.Objects;
using BusinessModules.SosModule.Views;
using Infrastructure.Common.UIControls.Windows;
using BusinessModules.SosModule.Helpers;
using System.Windows;
using Infrastructure.Localization;
using GraphQL;
using Infrastructure.Common.Interfaces.LW;
using System.Threading.Tasks;

namespace BusinessModules.SosModule.ViewModels
{
	public class SosListViewModel : BaseViewModel
	{
		private readonly IPTXService _ptxService;
		private ISosRecord _selectedRecord;
		private readonly IDispatcherInformationService _informationService;
		private readonly IArchiveService _arcService;
		/// <summary>
		/// Id for alerts this dispatcher raises, advanced as (id + 1) % 250 before each send. The
		/// first alert gets 1, and after 249 it wraps to 0.
		/// </summary>
		private byte _selfSosId;
		/// <summary>
		/// Replaced as a whole when the archive load finishes at sign-in. Afterwards it only grows
		/// through Add and AddRange.
		/// </summary>
		private ObservableCollection<ISosRecord> _sosRecords;
		private DelegateCommand _approveCommand;
		private DelegateCommand _renounceCommand;
		private DelegateCommand _cleanupCommand;
		private DelegateCommand _callSosCommand;
		private DelegateCommand _newSosCommand;
		private DelegateCommand _broadcastOrgCommand;
		private DelegateCommand _showHistoryCommand;
		private DelegateCommand _broadcastGroupsCommand;
		private readonly ILwProxyService _lwProxy;

		public ObservableCollection<ISosRecord> SosRecords { get => _sosRecords; set { if (Equals(_sosRecords, value)) { return; } _sosRecords = value; OnPropertyChanged(nameof(SosRecords)); } }
		public DelegateCommand ApproveCommand { get => _approveCommand; set { if (Equals(_approveCommand, value)) { return; } _approveCommand = value; OnPropertyChanged(nameof(ApproveCommand)); } }
		public DelegateCommand RenounceCommand { get => _renounceCommand; set { if (Equals(_renounceCommand, value)) { return; } _renounceCommand = value; OnPropertyChanged(nameof(RenounceCommand)); } }
		public DelegateCommand CleanupCommand { get => _cleanupCommand; set { if (Equals(_cleanupCommand, value)) { return; } _cleanupCommand = value; OnPropertyChanged(nameof(CleanupCommand)); } }
		public DelegateCommand CallSosCommand { get => _callSosCommand; set { if (Equals(_callSosCommand, value)) { return; } _callSosCommand = value; OnPropertyChanged(nameof(CallSosCommand)); } }
		public DelegateCommand NewSosCommand { get => _newSosCommand; set { if (Equals(_newSosCommand, value)) { return; } _newSosCommand = value; OnPropertyChanged(nameof(NewSosCommand)); } }
		public DelegateCommand BroadcastOrgCommand { get => _broadcastOrgCommand; set { if (Equals(_broadcastOrgCommand, value)) { return; } _broadcastOrgCommand = value; OnPropertyChanged(nameof(BroadcastOrgCommand)); } }
		public DelegateCommand BroadcastGroupsCommand { get => _broadcastGroupsCommand; set { if (Equals(_broadcastGroupsCommand, value)) { return; } _broadcastGroupsCommand = value; OnPropertyChanged(nameof(BroadcastGroupsCommand)); } }
		public DelegateCommand ShowHistoryCommand { get => _showHistoryCommand; set { if (Equals(_showHistoryCommand, value)) { return; } _showHistoryCommand = value; OnPropertyChanged(nameof(ShowHistoryCommand)); } }

		/// <summary>
		/// Falls back to the service locator when no service was injected. Some methods use
		/// _informationService directly and skip this fallback.
		/// </summary>
		public IDispatcherInformationService DispatchInfo => _informationService ?? ServiceLocator.Current.TryResolve<IDispatcherInformationService>();
		public SosListViewModel(IRegionManager rm, IPTXService ps, IDispatcherInformationService idi, IArchiveService arc, ILwProxyService lwProxy)
		{
			_arcService = arc;
			_ptxService = ps;
			_lwProxy = lwProxy;
			_informationService = idi;
			SosRecords = new ObservableCollection<ISosRecord>();
			// Subscriptions are made before the commands exist. Any PTX action published after
			// construction already reaches SosRecords.
			RegisterToEvents();
			ApproveCommand = new DelegateCommand(ApproveSos);
			CleanupCommand = new DelegateCommand(() => CleanupSos());
			CallSosCommand = new DelegateCommand(CallSos);
			NewSosCommand = new DelegateCommand(NewSosExec);
			ShowHistoryCommand = new DelegateCommand(ShowHistory);
			RenounceCommand = new DelegateCommand(RenounceSosExe);
			BroadcastOrgCommand = new DelegateCommand(BroadcastOrgExe);
			BroadcastGroupsCommand = new DelegateCommand(BroadcastGroupsExe);
		}

		/// <summary>
		/// Error callback for the lone-worker subscription; it only logs.
		/// </summary>
		private void HandleError(Exception ex)
		{
			LoggerHelper.Error(ex);
		}

		/// <summary>
		/// Callback for lone-worker subscription messages. A response with errors is logged and
		/// dropped. A valid EventAction is turned into an action authored by By, with Initiator as
		/// the record's contact.
		/// </summary>
		private void HandleEvent(GraphQLResponse<Subscription> response)
		{
			if (response != null)
			{
				if (response.Errors != null && response.Errors.Any())
				{
					LoggerHelper.Error(
						"Handle Event failed " + string.Join("---", response.Errors?.Select(e => e.Message) ?? Array.Empty<string>())
					);
				}
				else
				{
					var theEventAction = response.Data.EventAction;
					if (theEventAction != null)
					{
						// The ids are parsed before the type check, so a non-numeric SosId, By or
						// Initiator throws even for an event that would be skipped.
						ulong sosIdL = ulong.Parse(theEventAction.SosId.ToString());
						ulong byL = ulong.Parse(theEventAction.Action.By);
						ulong initatorL = ulong.Parse(theEventAction.Initiator);

						if (!theEventAction.Action.TypeNum.HasValue)
						{
							return;
						}

						var sosType = (SosActionType)theEventAction.Action.TypeNum.Value;
						// Lone-worker events take their own path, which moves new-record creation
						// onto the UI thread.
						OnLwActionArrived((sosIdL, new SosAction(sosType, PTXContact.GetOrCreate(byL)), PTXContact.GetOrCreate(initatorL)));
					}
				}
			}
		}

		private void BroadcastOrgExe()
		{
			EventService.GetEvent<StartBroadcastOrganizatioSessionRequested>().Publish();
		}

		private void BroadcastGroupsExe()
		{
			EventService.GetEvent<StartBroadcastGroupsSessionRequested>().Publish();
		}

		/// <summary>
		/// Raises the dispatcher's own SOS. If the stored settings ask for it, a countdown dialog
		/// comes first.
		/// </summary>
		private void NewSosExec()
		{
			if (DispatchInfo.StoredDetails.UseCountdownForNewSos)
			{
				var coundownWin = new CountdownWindow(DispatchInfo.StoredDetails.NewSosCountdownTime);
				coundownWin.ShowDialog();
				// A DialogResult that is null (window closed) or false both cancel the alert
				// before anything is sent.
				if (!coundownWin.DialogResult.HasValue || !coundownWin.DialogResult.Value)
				{
					return;
				}
			}
			// call request for sos
			_ptxService.SendSosAction(DispatchInfo.DispatcherUserID, SosActionType.SendMan, _selfSosId = (byte)((_selfSosId + 1) % 250));
			// The id sent above is assigned inside the call, so the same _selfSosId is used here.
			// The local record then matches later PTX actions for that alert.
			OnPtxSosActionArrived((_selfSosId, new SosAction(SosActionType.SendMan, PTXContact.GetOrCreate(DispatchInfo.DispatcherUserID)), PTXContact.GetOrCreate(_informationService.DispatcherUserID)));
		}

		/// <summary>
		/// Lone-worker alerts are renounced through the lone-worker service as a renew, and every
		/// other kind goes over the radio service. The record is updated locally in both cases.
		/// </summary>
		private void RenounceSosExe()
		{
			// The command does nothing without a selection, which IsLoneWorkerSosType and
			// IsManDownSosType depend on.
			if (SelectedRecord == null)
			{
				return;
			}
			// The lone-worker test runs first. For example, a last action of IndicateManDownMode
			// sends IndicateManDownMode, and any type outside both families sends RenounceMan.
			var actionType = IsLoneWorkerSosType() ? SosActionType.IndicateLoneWorkerLeaveSelfInitiatedMode : IsManDownSosType() ? SosActionType.IndicateManDownMode : SosActionType.RenounceMan ;
			if (actionType == SosActionType.IndicateLoneWorkerLeaveSelfInitiatedMode)
			{
				// This call is not awaited, so the local action below is added without waiting for
				// the service.
				_lwProxy.UpdateEvent((decimal)SelectedRecord.Id, EventEnumType.LoneWorkerRenew);
			}
			else
			{
				_ptxService.SendSosAction(SelectedRecord.Contact.ID, actionType, SelectedRecord.Id);
			}

			SelectedRecord.AddAction(new SosAction(actionType, PTXContact.GetOrCreate(DispatchInfo.DispatcherUserID)));
		}

		private void ShowHistory()
		{
			UserInteractionHelper.ShowModelWindow<SosHistoryView, SosHistoryViewModel>();
		}

		/// <summary>
		/// Changing the selection also drives the map: null publishes a hide request with 0, and a
		/// record publishes a request to show its nearest users and center on it.
		/// </summary>
		public ISosRecord SelectedRecord { get => _selectedRecord; set { if (Equals(_selectedRecord, value)) { return; } _selectedRecord = value; RaisePropertyChanged(nameof(SelectedRecord)); if (_selectedRecord == null) { EventService.GetEvent<HideNearestUsersOnTheMapRequested>().Publish(0); } else { EventService.GetEvent<ShowNearestUsersAndCenterMapRequested>().Publish(_selectedRecord); } } }

		/// <summary>
		/// A lone-worker alert is approved through the lone-worker proxy as a move to alerting
		/// mode. A man-down alert gets confirmation mode over PTX. Any other alert gets ActMan if
		/// the dispatcher raised it, else ApproveMan.
		/// </summary>
		private void ApproveSos()
		{
			if (SelectedRecord == null)
			{
				return;
			}
			SosActionType actionType;
			if (IsLoneWorkerSosType())
			{
				actionType = SosActionType.IndicateLoneWorkerMoveToAlertingMode;
				_lwProxy.UpdateEvent((decimal)SelectedRecord.Id, EventEnumType.LoneWorkerApprove);
			}
			else
			{
				if (IsManDownSosType())
				{
					actionType = SosActionType.IndicateManDownConfirmationMode;
				}
				else
				{
					actionType = SelectedRecord.Contact.ID.Equals(DispatchInfo.DispatcherUserID)
						? SosActionType.ActMan
						: SosActionType.ApproveMan;
				}

				_ptxService.SendSosAction(SelectedRecord.Contact.ID,
					actionType,
					SelectedRecord.Id);
			}

			SelectedRecord.AddAction(new SosAction(actionType, PTXContact.GetOrCreate(_informationService.DispatcherUserID)));
		}

		/// <summary>
		/// Closes the selected alert after stopping the alarm sound. The dispatcher's own alert is
		/// only approved, which sends ActMan, not cleaned. Someone else's alert is approved first
		/// if still new and then cleaned.
		/// </summary>
		private async void CleanupSos()
		{
			if (SelectedRecord != null)
			{
				SoundHelper.Stop(SoundType.NewSosAlarm);
				if (!SelectedRecord.Contact.ID.Equals(DispatchInfo.DispatcherUserID))
				{
					if (SelectedRecord.IsNew)
					{
						var confirm = LocalizeMarkupExtension.Localize<string>("ApproveSOSBeforeCloseConfirm_Msg", "", "");
						var header = LocalizeMarkupExtension.Localize<string>("SosClearConfirmationWindowHeader", "", "");
						// Cancelling returns with the alarm already stopped and nothing sent.
						if (await UserInteractionHelper.ShowMessageAsync(confirm, header, UserMessageOption.OKCancel) != MessageBoxResult.OK) {
							return;
						}
						ApproveSos();
					}
					// SelectedRecord is read again after each await, so these actions go to
					// whichever record is selected at that moment. ApproveSos adds types from the
					// same family sets, such as IndicateManDownConfirmationMode, so the family
					// test does not change with the approval.
					var sosCleanType = IsLoneWorkerSosType() ? SosActionType.IndicateLoneWorkerLeaveAlertingMode : IsManDownSosType() ? SosActionType.IndicateManDownLeaveMode : SosActionType.CleanMan;
					if (sosCleanType == SosActionType.IndicateLoneWorkerLeaveAlertingMode)
					{
						await _lwProxy.UpdateEvent((decimal)SelectedRecord.Id, EventEnumType.LoneWorkerClean);
					}
					else
					{
						_ptxService.SendSosAction(SelectedRecord.Contact.ID, sosCleanType, SelectedRecord.Id);
					}

					SelectedRecord.AddAction(new SosAction(sosCleanType, PTXContact.GetOrCreate(_informationService.DispatcherUserID)));
				}
				else
				{
					ApproveSos();
				}
			}
		}

		/// <summary>
		/// Publishes the current selection, even when it is null.
		/// </summary>
		private void CallSos()
		{
			EventService.GetEvent<SosCallRequested>().Publish(SelectedRecord);
		}

		/// <summary>
		/// Classifies by the last action type only. SelectedRecord must be non-null, because it is
		/// dereferenced without a check.
		/// </summary>
		private bool IsManDownSosType()
		{
			var sosActionType = SelectedRecord.LastAction.Type;
			return sosActionType == SosActionType.IndicateManDown
						|| sosActionType == SosActionType.IndicateManDownConfirmationMode
						|| sosActionType == SosActionType.IndicateManDownMode
						|| sosActionType == SosActionType.IndicateManDownLeaveMode
						|| sosActionType == SosActionType.IndicateManDownTriggered;
		}

		/// <summary>
		/// The lone-worker family test, with the same non-null precondition on SelectedRecord.
		/// </summary>
		private bool IsLoneWorkerSosType()
		{
			var sosActionType = SelectedRecord.LastAction.Type;
			return sosActionType == SosActionType.IndicateLoneWorker || 
				   sosActionType == SosActionType.IndicateLoneWorkerMoveToAlertingMode || 
				   sosActionType == SosActionType.IndicateLoneWorkerLeaveSelfInitiatedMode || 
				   sosActionType == SosActionType.IndicateLoneWorkerLeaveAlertingMode ||
				   sosActionType == SosActionType.IndicateLoneWorkerInitializeSosAlertingMode;
		}

		private void RegisterToEvents()
		{
			// Sign-in handling runs on a background thread. PTX actions come on the UI thread
			// because they change the ObservableCollection directly.
			EventService.GetEvent<SignedInCompleted>().Subscribe(OnSignInGetOpenSos, ThreadOption.BackgroundThread);
			EventService.GetEvent<PtxSosActionArrived>().Subscribe(OnPtxSosActionArrived, ThreadOption.UIThread);
		}

		/// <summary>
		/// Order matters: archive records replace the collection first, and lone-worker records are
		/// appended after it. The alarm check runs last, on whatever the list holds by then.
		/// </summary>
		private void OnSignInGetOpenSos()
		{
			Task.Run(async () =>
			{
				var res = await _arcService.GetOpenSos().ConfigureAwait(true);
				await OnUiThreadAsync(() => { SosRecords = res != null ? new ObservableCollection<ISosRecord>(res) : new ObservableCollection<ISosRecord>(); });
				// Waits for the lone-worker login. If it fails, there is no subscription and no
				// lone-worker history.
				var loginResult = await _lwProxy.LoginTask;
				if (loginResult)
				{
					await _lwProxy.SubscribeToEventAction(HandleEvent, HandleError);

					var events = await _lwProxy.GetLast5Events();
					if (events != null)
					{
						// Each lone-worker event becomes one record with all of its actions. Every
						// action carries the event's enum as friendly text for its extra data.
						var sosRecordsFromLw = events.Select(lw =>
						{
							var recordFromLW = new SosRecordFromJson(
										ulong.Parse(lw.SosId.ToString()),
										lw.Actions.Select(
												(l) => SosHelper.ActionsTypeToSosAction(l, EnumExtention.FriendlyString(lw.EventEnum))
											).ToList() as List<SosAction>,
										ulong.Parse(lw.UserId));
							return recordFromLW;
						}).ToList();
						// This UI-thread append is started but not awaited, so the alarm check
						// below may run before these records are in the list.
						OnUiThread(()=>SosRecords.AddRange(sosRecordsFromLw));
					}
				}

				// The alarm sounds only if some record was raised by someone other than the
				// dispatcher. The map still centers on the first record, even when that one is the
				// dispatcher's own.
				if (SosRecords.Any(sosRecord => sosRecord.Contact.ID != _informationService.DispatcherUserID))
				{
					SoundHelper.Play(SoundType.NewSosAlarm);
					var fs = SosRecords.First();
					EventService.GetEvent<ShowNearestUsersAndCenterMapRequested>().Publish(fs);
					EventService.GetEvent<MapIconIsBlinkChanged>().Publish(fs);
				}
			});
		}

		/// <summary>
		/// Matches by id. A known id gets the action appended, and an unknown id becomes a new
		/// record started by the given contact.
		/// </summary>
		private void OnPtxSosActionArrived((ulong sosId, ISosAction sosAction, IContact initatorContact) _)
		{
			var sosRecord = SosRecords.FirstOrDefault(s => s.Id.Equals(_.sosId));
			if (sosRecord != null)
			{
				sosRecord.AddAction(_.sosAction);
			}
			else
			{
				// this is a new Sos
				SosRecords.Add(new SosRecord(_.sosId, _.initatorContact, _.sosAction));
			}
		}

		/// <summary>
		/// Same matching as the PTX handler. The append to an existing record stays on the calling
		/// thread, and only the Add of a new record is posted to the UI thread.
		/// </summary>
		private void OnLwActionArrived((ulong sosId, ISosAction sosAction, IContact initatorContact) _)
		{
			var sosRecord = SosRecords.FirstOrDefault(s => s.Id.Equals(_.sosId));
			if (sosRecord != null)
			{
				sosRecord.AddAction(_.sosAction);
			}
			else
			{
				// this is a new Sos
				OnUiThread(()=>SosRecords.Add(new SosRecord(_.sosId, _.initatorContact, _.sosAction)));
			}
		}
	}
}
