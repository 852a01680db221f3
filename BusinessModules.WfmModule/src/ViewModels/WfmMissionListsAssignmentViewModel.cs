/*
 * Backs a screen that lists mission list assignments and lets the user add, edit and delete them.
 * The constructor resolves its services, builds the commands, and starts loading the assignments,
 * mission lists and users in the background. The add form fills a separate buffer with one chosen
 * user and one mission list. The edit form works on a copy of the chosen row and keeps a second,
 * untouched snapshot; Reset and Update are enabled only while the copy or its chosen users differ
 * from that snapshot. Each time the chosen-user collection is replaced, the subscriptions that
 * re-check those commands are rebuilt under a fresh CancellationTokenSource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Prism.Commands;
using Infrastructure.Localization;
using BusinessModules.WfmModule.Services;
using CommonServiceLocator;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Proxies.ProxyServices.WFM;
using ObservableCollectionEx = Infrastructure.Common.Extensions.ObservableCollectionEx;
using LocalizeMarkupExtension = Infrastructure.Localization.LocalizeMarkupExtension;

namespace BusinessModules.WfmModule.ViewModels
{
	public class WfmMissionListsAssignmentViewModel : BaseViewModel
	{
		/// <summary>
		/// Snapshot of the assignment as it was when the edit form opened, used as the baseline in
		/// both can-execute predicates. It stays null until the first edit is opened, so Reset and
		/// Update are disabled until then.
		/// </summary>
		private MissionListAssignmentViewModel _cleanedUpdatedMissionListAssignment;

		private readonly IWfmProxyService _wfmProxy;

		private WfmDataProviderService _wfmData;

		private IDispatcherInformationService _dispatcherInfo;

		public IDispatcherInformationService DispatcherInfo
		{
			get => _dispatcherInfo;
			set
			{
				if (Equals(_dispatcherInfo, value))
					return;
				_dispatcherInfo = value;
				OnPropertyChanged(nameof(DispatcherInfo));
			}
		}


		/// <summary>
		/// Get-only, so the view keeps one collection instance. Loaded rows are added on the UI
		/// thread, saved rows are inserted at index 0, and deleted rows are removed.
		/// </summary>
		public ObservableCollection<MissionListAssignmentViewModel> MissionListAssignments { get; } = 
			new ObservableCollection<MissionListAssignmentViewModel>();


		/// <summary>
		/// Only the assignment load sets this flag, and both its success path and its catch path
		/// clear it again.
		/// </summary>
		private bool _isBusyMissionListAssignmentTab;

		public bool IsBusyMissionListAssignmentTab
		{
			get => _isBusyMissionListAssignmentTab;
			set
			{
				if (_isBusyMissionListAssignmentTab == value) return;
				_isBusyMissionListAssignmentTab = value;
				OnPropertyChanged(nameof(IsBusyMissionListAssignmentTab));
			}
		}		

		/// <summary>
		/// InitAsync is started without being awaited, so the constructor returns while WfmUsers
		/// and MissionLists are still null. Only Reset and Update get can-execute predicates; the
		/// other commands are always enabled.
		/// </summary>
		public WfmMissionListsAssignmentViewModel()
		{
			_wfmProxy = ServiceLocator.Current.GetInstance<IWfmProxyService>();
			DispatcherInfo = ServiceLocator.Current.GetInstance<IDispatcherInformationService>();
			WfmData = ServiceLocator.Current.GetInstance<WfmDataProviderService>();

			SaveNewMissionListAssignmentCommand = new DelegateCommand(OnSaveNewMissionListAssignmentCommandExe);
			ShowOrHideAddMissionListAssignmentCommand = new DelegateCommand(OnShowOrHideAddMissionListAssignmentCommandExe);
			CloseNewMissionListAssignmentCommand = new DelegateCommand(OnCloseNewMissionListAssignmentCommandExe);
			ResetUpdatedMissionListAssignmentCommand = new DelegateCommand(OnResetUpdatedMissionListAssignmentCommandExe, OnResetUpdatedMissionListAssignmentCommandCanExe);
			ShowUpdateMissionListAssignmentCommand = new DelegateCommand<MissionListAssignmentViewModel>(OnShowUpdateMissionListAssignmentCommandExe);
			CloseUpdateMissionListAssignmentCommand = new DelegateCommand(OnCloseUpdateMissionListAssignmentCommandExe);
			UpdateMissionListAssignmentCommand = new DelegateCommand(OnUpdateMissionListAssignmentCommandExe, OnUpdateMissionListAssignmentCommandCanExe);
			DeleteMissionListAssignmentCommand = new DelegateCommand<MissionListAssignmentViewModel>(OnDeleteMissionListAssignmentCommandExe);
			InitAsync().RunInBackground();
		}

		public WfmDataProviderService WfmData
		{
			get => _wfmData;
			set
			{
				if (Equals(_wfmData, value))
					return;
				_wfmData = value;
				OnPropertyChanged(nameof(WfmData));
			}
		}

		/// <summary>
		/// The three loads run at the same time, and WfmUsers is assigned only after all of them
		/// finish. The assignment load catches its own errors, but a fault in the mission list load
		/// or in the users-ready task makes WhenAll throw, and then WfmUsers is never set.
		/// </summary>
		private async Task InitAsync()
		{
			await Task.WhenAll(
						Task.Run(async () => { await RetrieveAllMissionListAssignmentsAsync(); }),
						Task.Run(async () => { await RetrieveAllMissionListsAsync(); }),
						Task.Run(async () => { return await WfmData.IsUsersDataReadyTask; }));
			WfmUsers = await WfmData.GetAllWfmUser();
		}

		private async Task RetrieveAllMissionListAssignmentsAsync()
		{
			IsBusyMissionListAssignmentTab = true;

			try
			{
				IEnumerable<IMissionListAssignmentType> tAssignments = await _wfmProxy.GetAllMissionListAssignmentsLight().ConfigureAwait(true);
				// Select is deferred, so the view models are built when AddRange enumerates the
				// sequence inside the UI-thread callback below, not here.
				IEnumerable<MissionListAssignmentViewModel> assignments = tAssignments.Select(t => new MissionListAssignmentViewModel(t));

				// The collection is bound to the view, so it is changed through OnUiThread rather
				// than from this background task.
				OnUiThread(() =>
				{
					MissionListAssignments.AddRange(assignments);
				});

				IsBusyMissionListAssignmentTab = false;
			}
			catch (Exception ex)
			{
				LoggerHelper.Error(ex, nameof(RetrieveAllMissionListAssignmentsAsync));
				IsBusyMissionListAssignmentTab = false;
			}
		}

		private async Task RetrieveAllMissionListsAsync()
		{
			MissionLists = await WfmData.GetAllWfmMissionLists();
		}	

		private ObservableCollection<WfmUserViewModel> _wfmUsers;

		public ObservableCollection<WfmUserViewModel> WfmUsers
		{
			get => _wfmUsers;
			set
			{
				if (Equals(WfmUsers, value)) return;
				_wfmUsers = value;
				OnPropertyChanged(nameof(WfmUsers));
			}
		}

		private ObservableCollection<MissionListViewModel> _missionLists;

		public ObservableCollection<MissionListViewModel> MissionLists
		{
			get => _missionLists;
			set
			{
				if (Equals(MissionLists, value)) return;
				_missionLists = value;
				OnPropertyChanged(nameof(MissionLists));
			}
		}

		private MissionListAssignmentViewModel _selectedMissionListAssignment;

		public MissionListAssignmentViewModel SelectedMissionListAssignment
		{
			get => _selectedMissionListAssignment;
			set
			{
				if (Equals(_selectedMissionListAssignment, value)) return;
				_selectedMissionListAssignment = value;
				OnPropertyChanged(nameof(SelectedMissionListAssignment));
			}
		}

		/// <summary>
		/// Buffer for the add form. Both saving and closing the form call Reset on it rather than
		/// replacing it.
		/// </summary>
		private MissionListAssignmentViewModel _newMissionListAssignment = new MissionListAssignmentViewModel();

		public MissionListAssignmentViewModel NewMissionListAssignment
		{
			get => _newMissionListAssignment;
			set
			{
				if (Equals(_newMissionListAssignment, value)) return;
				_newMissionListAssignment = value;
				OnPropertyChanged(nameof(NewMissionListAssignment));
			}
		}

		/// <summary>
		/// Placeholder instance until the add form opens and picks the first user.
		/// </summary>
		private WfmUserViewModel _newMissionListAssignmentSelectedWfmUser = new WfmUserViewModel();

		public WfmUserViewModel NewMissionListAssignmentSelectedWfmUser
		{
			get => _newMissionListAssignmentSelectedWfmUser;
			set
			{
				if (Equals(_newMissionListAssignmentSelectedWfmUser, value)) return;
				_newMissionListAssignmentSelectedWfmUser = value;
				OnPropertyChanged(nameof(NewMissionListAssignmentSelectedWfmUser));
			}
		}

		private MissionListViewModel _newMissionListAssignmentSelectedMissionList = new MissionListViewModel();

		public MissionListViewModel NewMissionListAssignmentSelectedMissionList
		{
			get => _newMissionListAssignmentSelectedMissionList;
			set
			{
				if (Equals(_newMissionListAssignmentSelectedMissionList, value)) return;
				_newMissionListAssignmentSelectedMissionList = value;
				OnPropertyChanged(nameof(NewMissionListAssignmentSelectedMissionList));
			}
		}

		/// <summary>
		/// Working copy that the edit form changes; it is compared with the snapshot to decide
		/// whether Reset and Update are enabled.
		/// </summary>
		private MissionListAssignmentViewModel _updatedMissionListAssignment = new MissionListAssignmentViewModel();

		public MissionListAssignmentViewModel UpdatedMissionListAssignment
		{
			get => _updatedMissionListAssignment;
			set
			{
				if (Equals(_updatedMissionListAssignment, value)) return;
				_updatedMissionListAssignment = value;
				OnPropertyChanged(nameof(UpdatedMissionListAssignment));
			}
		}

		/// <summary>
		/// Users currently assigned in the edit form. Adding or removing items fires the
		/// subscriptions made in SubscribeOnMissionListAssignmentChanged, but replacing the whole
		/// collection needs a new subscription.
		/// </summary>
		private ObservableCollection<WfmUserViewModel> _updatedMissionListAssignmentUserIdsAndNames = new ObservableCollection<WfmUserViewModel>();

		public ObservableCollection<WfmUserViewModel> UpdatedMissionListAssignmentUserIdsAndNames
		{
			get => _updatedMissionListAssignmentUserIdsAndNames;
			set
			{
				if (Equals(UpdatedMissionListAssignmentUserIdsAndNames, value)) return;
				_updatedMissionListAssignmentUserIdsAndNames = value;
				OnPropertyChanged(nameof(UpdatedMissionListAssignmentUserIdsAndNames));
			}
		}

		/// <summary>
		/// Users that can still be added in the edit form: every user not in the assigned list,
		/// computed with Except.
		/// </summary>
		private ObservableCollection<WfmUserViewModel> _updatedMissionListAssignmentAvailableUserIdsAndNames = new ObservableCollection<WfmUserViewModel>();

		public ObservableCollection<WfmUserViewModel> UpdatedMissionListAssignmentAvailableUserIdsAndNames
		{
			get => _updatedMissionListAssignmentAvailableUserIdsAndNames;
			set
			{
				if (Equals(UpdatedMissionListAssignmentAvailableUserIdsAndNames, value)) return;
				_updatedMissionListAssignmentAvailableUserIdsAndNames = value;
				OnPropertyChanged(nameof(UpdatedMissionListAssignmentAvailableUserIdsAndNames));
			}
		}

		private bool _isAddMissionListAssignmentShown;

		public bool IsAddMissionListAssignmentShown
		{
			get => _isAddMissionListAssignmentShown;
			set
			{
				if (_isAddMissionListAssignmentShown == value) return;
				_isAddMissionListAssignmentShown = value;
				OnPropertyChanged(nameof(IsAddMissionListAssignmentShown));
			}
		}

		private ICommand _showOrHideAddMissionListAssignmentCommand;

		public ICommand ShowOrHideAddMissionListAssignmentCommand
		{
			get => _showOrHideAddMissionListAssignmentCommand;
			set
			{
				if (Equals(_showOrHideAddMissionListAssignmentCommand, value))
					return;
				_showOrHideAddMissionListAssignmentCommand = value;
				OnPropertyChanged(nameof(ShowOrHideAddMissionListAssignmentCommand));
			}
		}

		private DelegateCommand _saveNewMissionListAssignmentCommand;

		public DelegateCommand SaveNewMissionListAssignmentCommand
		{
			get => _saveNewMissionListAssignmentCommand;
			set
			{
				if (Equals(_saveNewMissionListAssignmentCommand, value))
					return;
				_saveNewMissionListAssignmentCommand = value;
				OnPropertyChanged(nameof(SaveNewMissionListAssignmentCommand));
			}
		}

		public DelegateCommand CloseNewMissionListAssignmentCommand { get; }


		private DelegateCommand _resetUpdatedMissionListAssignmentCommand;

		public DelegateCommand ResetUpdatedMissionListAssignmentCommand
		{
			get => _resetUpdatedMissionListAssignmentCommand;
			set
			{
				if (Equals(_resetUpdatedMissionListAssignmentCommand, value))
					return;
				_resetUpdatedMissionListAssignmentCommand = value;
				OnPropertyChanged(nameof(ResetUpdatedMissionListAssignmentCommand));
			}
		}

		private bool _isUpdateMissionListAssignmentShown;

		public bool IsUpdateMissionListAssignmentShown
		{
			get => _isUpdateMissionListAssignmentShown;
			set
			{
				if (_isUpdateMissionListAssignmentShown == value) return;
				_isUpdateMissionListAssignmentShown = value;
				OnPropertyChanged(nameof(IsUpdateMissionListAssignmentShown));
			}
		}

		private ICommand _showUpdateMissionListAssignmentCommand;

		public ICommand ShowUpdateMissionListAssignmentCommand
		{
			get => _showUpdateMissionListAssignmentCommand;
			set
			{
				if (Equals(_showUpdateMissionListAssignmentCommand, value))
					return;
				_showUpdateMissionListAssignmentCommand = value;
				OnPropertyChanged(nameof(ShowUpdateMissionListAssignmentCommand));
			}
		}

		private DelegateCommand _closeUpdateMissionListAssignmentCommand;

		public DelegateCommand CloseUpdateMissionListAssignmentCommand
		{
			get => _closeUpdateMissionListAssignmentCommand;
			set
			{
				if (Equals(_closeUpdateMissionListAssignmentCommand, value))
					return;
				_closeUpdateMissionListAssignmentCommand = value;
				OnPropertyChanged(nameof(CloseUpdateMissionListAssignmentCommand));
			}
		}

		private DelegateCommand _updateMissionListAssignmentCommand;

		public DelegateCommand UpdateMissionListAssignmentCommand
		{
			get => _updateMissionListAssignmentCommand;
			set
			{
				if (Equals(_updateMissionListAssignmentCommand, value))
					return;
				_updateMissionListAssignmentCommand = value;
				OnPropertyChanged(nameof(UpdateMissionListAssignmentCommand));
			}
		}		

		private ICommand _deleteMissionListAssignmentCommand;

		public ICommand DeleteMissionListAssignmentCommand
		{
			get => _deleteMissionListAssignmentCommand;
			set
			{
				if (Equals(_deleteMissionListAssignmentCommand, value))
					return;
				_deleteMissionListAssignmentCommand = value;
				OnPropertyChanged(nameof(DeleteMissionListAssignmentCommand));
			}
		}

		/// <summary>
		/// The name is read before the proxy call so the confirmation and success messages can
		/// still show it after the row is gone. If the user does not answer Yes, nothing happens.
		/// An exception is only logged and leaves the list unchanged.
		/// </summary>
		private async void OnDeleteMissionListAssignmentCommandExe(MissionListAssignmentViewModel toDelete)
		{
			string deletedMissionListAssignmentName = toDelete.MissionList.Name;
			MessageBoxResult res =
				await UserInteractionHelper.ShowMessageAsync($"{LocalizeMarkupExtension.Localize<string>("DeleteMissionListAssignmentConfirmation_Txt")}:\n{deletedMissionListAssignmentName}",
					LocalizeMarkupExtension.Localize<string>("ConfirmationTitle"),
					UserMessageOption.YesNo)
					.ConfigureAwait(true);

			if (res != MessageBoxResult.Yes)
				return;

			IMissionListAssignmentType deleted = null;
			try
			{
				deleted = await _wfmProxy.DeleteMissionListAssignment(toDelete);
			}
			catch (Exception ex)
			{
				LoggerHelper.Error(ex, nameof(OnDeleteMissionListAssignmentCommandExe));
			}

			// A non-null result is the only case treated as success; only then is the row removed
			// and the user notified.
			if (deleted != null)
			{
				MissionListAssignments.Remove(toDelete);
				UserInteractionHelper.NotifyUser($"{LocalizeMarkupExtension.Localize<string>("DeleteMissionListAssignmentSuccess_Start_Msg")}: {deletedMissionListAssignmentName}",
					LocalizeMarkupExtension.Localize<string>("DeleteMissionListAssignment_Title"),
					UserNotifyIcon.Success);
			}

			// This runs whether or not the delete succeeded, so an open edit form for this row is
			// closed in both cases.
			if (toDelete.Id == SelectedMissionListAssignment?.Id)
				CloseUpdateMissionListAssignmentCommand.Execute();
		}

		/// <summary>
		/// The working copy is rebuilt from SelectedMissionListAssignment, not from the snapshot.
		/// Both user lists are rebuilt from WfmUsers, which is null until InitAsync finishes. The
		/// collections are replaced, so the subscriptions are renewed at the end to follow the new
		/// instances.
		/// </summary>
		private void OnResetUpdatedMissionListAssignmentCommandExe()
		{
			UpdatedMissionListAssignment = new MissionListAssignmentViewModel(SelectedMissionListAssignment);
			UpdatedMissionListAssignmentUserIdsAndNames =
				new ObservableCollection<WfmUserViewModel>(WfmUsers.Where(wfmUser => UpdatedMissionListAssignment.UserId.Contains(wfmUser.UserId)).ToList());
			UpdatedMissionListAssignmentAvailableUserIdsAndNames =
				new ObservableCollection<WfmUserViewModel>(WfmUsers.Except(UpdatedMissionListAssignmentUserIdsAndNames));

			ResetUpdatedMissionListAssignmentCommand.RaiseCanExecuteChanged();
			UpdateMissionListAssignmentCommand.RaiseCanExecuteChanged();
			SubscribeOnMissionListAssignmentChanged();
		}

		/// <summary>
		/// Enabled when a snapshot exists and either the working copy no longer equals it or the
		/// chosen users differ from its UserId list.
		/// </summary>
		private bool OnResetUpdatedMissionListAssignmentCommandCanExe()
			=> _cleanedUpdatedMissionListAssignment != null
			   && (!_cleanedUpdatedMissionListAssignment.Equals(UpdatedMissionListAssignment)
				   || !CompareMissionListAssignmentUserIds());

		/// <summary>
		/// Compares the lists as sets: counts first, then membership. For example, snapshot
		/// ["a","b"] and chosen [a,c] have the same count, but "c" is missing, so the result is
		/// false. Chosen [a,a] against ["a","b"] passes both checks and counts as equal.
		/// </summary>
		private bool CompareMissionListAssignmentUserIds()
		{
			if (UpdatedMissionListAssignmentUserIdsAndNames.Count != _cleanedUpdatedMissionListAssignment.UserId.Count)
				return false;

			foreach (string wfmUserId in UpdatedMissionListAssignmentUserIdsAndNames.Select(user => user.UserId))
			{
				if (!_cleanedUpdatedMissionListAssignment.UserId.Contains(wfmUserId))
					return false;
			}

			return true;
		}

		/// <summary>
		/// Cancels the token of the previous subscriptions, which belong to a collection that has
		/// since been replaced. The new handlers on the current collection re-check Reset and
		/// Update after every add or remove.
		/// </summary>
		private void SubscribeOnMissionListAssignmentChanged()
		{
			_cts?.Cancel();

			_cts = new CancellationTokenSource();

			UpdatedMissionListAssignmentUserIdsAndNames.Added().Subscribe(_ =>
			{
				ResetUpdatedMissionListAssignmentCommand.RaiseCanExecuteChanged();
				UpdateMissionListAssignmentCommand.RaiseCanExecuteChanged();
			}, _cts.Token);
			UpdatedMissionListAssignmentUserIdsAndNames.Removed().Subscribe(_ =>
			{
				ResetUpdatedMissionListAssignmentCommand.RaiseCanExecuteChanged();
				UpdateMissionListAssignmentCommand.RaiseCanExecuteChanged();
			}, _cts.Token);
		}

		/// <summary>
		/// Only the single user selected in the add form is sent, together with the selected
		/// mission list's Id. A null response leaves the form open and the list unchanged, and
		/// exceptions are only logged, with no message to the user.
		/// </summary>
		private async void OnSaveNewMissionListAssignmentCommandExe()
		{
			try
			{
				NewMissionListAssignment.UserId = new List<string> { NewMissionListAssignmentSelectedWfmUser.UserId };
				NewMissionListAssignment.MissionListId = NewMissionListAssignmentSelectedMissionList.Id;

				IMissionListAssignmentType newTypeAssignment = await _wfmProxy.AddMissionListAssignment(NewMissionListAssignment);

				if (newTypeAssignment != null)
				{
					// The new row goes to the top of the list. Closing the form already resets the
					// buffer, so the Reset after it resets it a second time.
					MissionListAssignments.Insert(0, new MissionListAssignmentViewModel(newTypeAssignment));
					CloseNewMissionListAssignmentCommand.Execute();
					NewMissionListAssignment.Reset();
				}
			}
			catch (Exception ex)
			{
				LoggerHelper.Error(ex, nameof(OnSaveNewMissionListAssignmentCommandExe));
			}
		}


		/// <summary>
		/// Owns the lifetime of the current chosen-user subscriptions; it is null until the first
		/// edit form is opened.
		/// </summary>
		private CancellationTokenSource _cts;

		/// <summary>
		/// The chosen users' ids are copied into the working copy before sending, because the edit
		/// form changes the separate chosen-user collection, not UserId. Errors are shown to the
		/// user, using the localized proxy message when the error is a ProxyResponseException. The
		/// finally block re-checks both commands either way.
		/// </summary>
		private async void OnUpdateMissionListAssignmentCommandExe()
		{
			try
			{
				UpdatedMissionListAssignment.UserId = new ObservableCollection<string>(
					UpdatedMissionListAssignmentUserIdsAndNames.Select(wfmUser => wfmUser.UserId)
				);

				IMissionListAssignmentType resp = await _wfmProxy.UpdateMissionListAssignment(UpdatedMissionListAssignment);

				// Closing resets the working copy and the snapshot, so this must come after the
				// proxy call has used them. The list row is then updated from the response, not
				// from the form.
				CloseUpdateMissionListAssignmentCommand.Execute();


				// The existing row is patched in place by Id instead of being replaced, so the
				// instance the view is bound to keeps its place.
				MissionListAssignmentViewModel? changedMissionListAssignment = MissionListAssignments.FirstOrDefault(i => i.Id.Equals(resp.Id));

				if (changedMissionListAssignment is not null)
				{
					changedMissionListAssignment.MissionListId = resp.MissionListId;
					changedMissionListAssignment.UserId = new ObservableCollection<string>(resp.UserId);
					changedMissionListAssignment.UpdatedAt = resp.UpdatedAt;
				}
			}
			catch (Exception ex)
			{
				UserInteractionHelper.ShowInfoMessageAsync((ex as ProxyResponseException)?.LocalizedErrorMessage ?? ex.Message, "Error");
			}
			finally
			{
				ResetUpdatedMissionListAssignmentCommand.RaiseCanExecuteChanged();
				UpdateMissionListAssignmentCommand.RaiseCanExecuteChanged();
			}
		}

		/// <summary>
		/// Same test as Reset, but it also needs at least one chosen user. For example, removing
		/// every user enables Reset but not Update.
		/// </summary>
		private bool OnUpdateMissionListAssignmentCommandCanExe()
			=> _cleanedUpdatedMissionListAssignment != null
			   && (!_cleanedUpdatedMissionListAssignment.Equals(UpdatedMissionListAssignment)
				   || !CompareMissionListAssignmentUserIds())
			   && UpdatedMissionListAssignmentUserIdsAndNames.Count > 0;

		/// <summary>
		/// Closes the add form first, so only one form is open at a time. The working copy and the
		/// snapshot are two separate copies of the row, so edits touch neither the row nor the
		/// baseline. Chosen users are those whose id is in the snapshot, and available users are
		/// the rest. Then the form is shown, both commands are re-checked, and the subscriptions
		/// are renewed for the new collection.
		/// </summary>
		private async void OnShowUpdateMissionListAssignmentCommandExe(MissionListAssignmentViewModel toUpdate)
		{
			CloseNewMissionListAssignmentCommand.Execute();
			SelectedMissionListAssignment = toUpdate;
			UpdatedMissionListAssignment = new MissionListAssignmentViewModel(toUpdate);
			_cleanedUpdatedMissionListAssignment = new MissionListAssignmentViewModel(toUpdate);

			ObservableCollection<WfmUserViewModel> allUsers = await WfmData.GetAllWfmUser();
			UpdatedMissionListAssignmentUserIdsAndNames =
				new ObservableCollection<WfmUserViewModel>(allUsers.Where(wfmUser => _cleanedUpdatedMissionListAssignment.UserId.Contains(wfmUser.UserId)).ToList());

			allUsers = await WfmData.GetAllWfmUser();
			UpdatedMissionListAssignmentAvailableUserIdsAndNames =
				new ObservableCollection<WfmUserViewModel>(allUsers.Except(UpdatedMissionListAssignmentUserIdsAndNames));
			IsUpdateMissionListAssignmentShown = true;


			ResetUpdatedMissionListAssignmentCommand.RaiseCanExecuteChanged();
			UpdateMissionListAssignmentCommand.RaiseCanExecuteChanged();
			SubscribeOnMissionListAssignmentChanged();
		}

		/// <summary>
		/// Resets the working copy and the snapshot in place instead of clearing them;
		/// SelectedMissionListAssignment is left unchanged.
		/// </summary>
		private void OnCloseUpdateMissionListAssignmentCommandExe()
		{
			IsUpdateMissionListAssignmentShown = false;
			UpdatedMissionListAssignment.Reset();
			_cleanedUpdatedMissionListAssignment?.Reset();
		}

		/// <summary>
		/// Always closes the edit form first. On opening, it selects the first user and the last
		/// mission list. Either can be null if the user list is empty or the mission lists have not
		/// loaded yet.
		/// </summary>
		private async void OnShowOrHideAddMissionListAssignmentCommandExe()
		{
			CloseUpdateMissionListAssignmentCommand.Execute();
			IsAddMissionListAssignmentShown = !IsAddMissionListAssignmentShown;

			if (IsAddMissionListAssignmentShown)
			{
				ObservableCollection<WfmUserViewModel> allUsers = await WfmData.GetAllWfmUser();
				NewMissionListAssignmentSelectedWfmUser = allUsers.FirstOrDefault();
				NewMissionListAssignmentSelectedMissionList = MissionLists?.LastOrDefault();
			}
		}

		/// <summary>
		/// Hides the add form and clears its buffer; the chosen user and mission list keep their
		/// values until the form is opened again.
		/// </summary>
		private void OnCloseNewMissionListAssignmentCommandExe()
		{
			IsAddMissionListAssignmentShown = false;
			NewMissionListAssignment.Reset();
		}

		/// <summary>
		/// Exposes Filter as a delegate so the view can filter the list by search text.
		/// </summary>
		public Func<object, string, bool> FilterProperty => Filter;

		/// <summary>
		/// Items that are not assignments always pass. Otherwise the mission list name must contain
		/// the text, ignoring case. An empty string already matches through IndexOf, and
		/// whitespace-only text such as "  " passes every row through the second check.
		/// </summary>
		private bool Filter(object item, string text)
		{
			if (item is not MissionListAssignmentViewModel toFilter)
				return true;

			return toFilter.MissionList.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0 || string.IsNullOrWhiteSpace(text);
		}


	}
}
