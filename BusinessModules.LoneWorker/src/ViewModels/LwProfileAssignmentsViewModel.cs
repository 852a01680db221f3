/*
 * Edits which lone-worker users are assigned to each profile: it loads profiles, users and
 * assignments, splits the users of the chosen profile into a selected list and an available list,
 * and writes the differences to the server on save. Reads come from LwDataProviderService and
 * writes go through ILwProxyService. ApplyUsersFilter rebuilds both user lists whenever the
 * profile or the assignments change, and the save command shares a one-slot semaphore with it so a
 * save and a rebuild never interleave. Both commands are enabled only while the selected list
 * differs from the stored assignment.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using BusinessModules.LoneWorker.Service;
using Infrastructure.Common;
using Infrastructure.Common.Events;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces;
using Infrastructure.Common.Interfaces.LW;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.UI;
using Infrastructure.Common.Services;
using Prism.Commands;
using Prism.Events;
using CommonServiceLocator;

namespace BusinessModules.LoneWorker.ViewModels
{
    public class LwProfileAssignmentsViewModel : BaseViewModel, IClearSearchDataContext
    {
        /// <summary>
        /// Resolved once per instance and used only for the add and delete requests in the save
        /// command; all reads go through LwData.
        /// </summary>
        private readonly ILwProxyService _lwProxy = ServiceLocator.Current.GetInstance<ILwProxyService>();
        private LwDataProviderService _lwData;
        private CancellationTokenSource _cts;
        private ProfileViewModel _selectedProfile;
        private DelegateCommand _saveProfileAssignmentCommand;
        private DelegateCommand _resetProfileAssignmentCommand;
        private ObservableCollection<ProfileAssignmentViewModel> _profileAssignments;
        private ObservableCollection<ProfileViewModel> _profiles;
        private ObservableCollection<UserTypeViewModel> _users;
        private ObservableCollection<string> _selectedUsers = new ObservableCollection<string>();
        private ObservableCollection<string> _filteredAvailableUsers;

        /// <summary>
        /// One slot: taken by both the save command and ApplyUsersFilter, so a rebuild of the user
        /// lists waits until a running save has sent all its requests, and the other way round.
        /// </summary>
        private readonly SemaphoreSlim _userFilterSemaphore = new SemaphoreSlim(1, 1);

        public LwDataProviderService LwData
        {
            get => _lwData;
            set
            {
                if (Equals(_lwData, value))
                    return;
                _lwData = value;
                OnPropertyChanged();
            }
        }

        public LwProfileAssignmentsViewModel()
        {
            // Set before the commands are created and before InitAsync starts, because the three
            // load methods read LwData.
            LwData = ServiceLocator.Current.GetInstance<LwDataProviderService>();

            SaveProfileAssignmentCommand = new DelegateCommand(OnSaveProfileAssignmentCommandExe, OnSaveProfileAssignmentCommandCanExe);
            ResetProfileAssignmentCommand = new DelegateCommand(OnResetProfileAssignmentCommandExe, OnResetProfileAssignmentCommandCanExe);
            // Runs without being awaited, so the constructor returns before any data has loaded
            // and the collections stay null until the loads finish.
            InitAsync().RunInBackground();
        }

        /// <summary>
        /// Loads all data, picks a starting profile and only then subscribes to change
        /// notifications, because SubscribeOnChanges reads ProfileAssignments and would fail on a
        /// null collection.
        /// </summary>
        private async Task InitAsync()
        {
            // Fire off all calls in parallel
            await Task.WhenAll(
                Task.Run(RetrieveAllProfilesAsync),
                Task.Run(RetrieveAllUsersAsync),
                Task.Run(RetrieveAllProfileAssignmentsAsync)
            );

            // Picks the middle profile: with 5 profiles Count / 2 is 2 (the third), with 4 it is
            // also 2. Assigning it runs ApplyUsersFilter through the setter.
            if (Profiles.Count > 0)
            {
                SelectedProfile = Profiles[Profiles.Count / 2];
            }

            // Each LwProfileAssignmentChanged event rebuilds the user lists on the UI thread from
            // the local ProfileAssignments.
            EventService.GetEvent<LwProfileAssignmentChanged>()
                .Subscribe(ApplyUsersFilter, ThreadOption.UIThread);
            SubscribeOnChanges();
        }

        private async Task RetrieveAllProfileAssignmentsAsync()
        {
            ProfileAssignments = await LwData.GetAllProfileAssignments();
        }

        private async Task RetrieveAllUsersAsync()
        {
            Users = await LwData.GetAllLoneWorkerUsers();
        }

        private async Task RetrieveAllProfilesAsync()
        {
            Profiles = await LwData.GetAllProfiles();
        }

        #region Commands

        /// <summary>
        /// Compares SelectedUsers with the stored assignment of SelectedProfile and sends one
        /// server request per added or removed user. Users are matched by name and looked up in
        /// Users to get their id. The local ProfileAssignments is not changed here.
        /// </summary>
        private async void OnSaveProfileAssignmentCommandExe()
        {
            await _userFilterSemaphore.WaitAsync();
            try
            {
                // SelectedProfile never returns null; with no profile chosen its getter gives a
                // new ProfileViewModel, whose Id is matched like any other.
                var profileAssignmentExist = ProfileAssignments.FirstOrDefault(pa => pa.ProfileId.Equals(SelectedProfile.Id));

                if (profileAssignmentExist is not null)
                {
                    // ToList takes a snapshot so the loop is not disturbed if SelectedUsers
                    // changes while a request is awaited.
                    foreach (var selectedUser in SelectedUsers.ToList())
                    {
                        var existUser = profileAssignmentExist.Users.FirstOrDefault(u => u.Name.Equals(selectedUser));
                        if (existUser is null)
                        {
                            var userId = Users.FirstOrDefault(u => u.Name.Equals(selectedUser))?.UserId;
                            // Names with no matching user, or a user whose id is null or empty,
                            // are skipped without a request.
                            if (!string.IsNullOrEmpty(userId))
                            {
                                var res = await _lwProxy.AddProfileAssignment(userId, SelectedProfile.Id);
                                if (res != null)
                                    LoggerHelper.Trace($"Server request: User added to existing profile assignment named: {res.Profile.Name} user:{userId}");
                            }
                        }
                    }

                    // Second pass removes users who are stored but no longer selected: stored
                    // {A,B,C} with selection {A,D} adds D above and deletes B and C here, one
                    // request each.
                    foreach (var existUser in profileAssignmentExist.Users.ToList())
                    {
                        if (SelectedUsers.FirstOrDefault(u => u.Equals(existUser.Name)) == null && existUser.UserId != null)
                        {
                            var res = (await _lwProxy.DeleteProfileAssignment(new List<string> { existUser.UserId },
                                profileAssignmentExist.ProfileId))?.FirstOrDefault();
                            if (res != null)
                                LoggerHelper.Trace($"Server request: user: {existUser.Name} deleted from profile-assignment: {res.Profile.Name}");
                        }
                    }
                }
                else
                {
                    LoggerHelper.Trace($"New Profile-Assignment will be created from Profile: {SelectedProfile.Name}");
                    // With no stored assignment for the profile, each selected user is sent as an
                    // add; names not found in Users are skipped.
                    foreach(var userName in SelectedUsers.ToList())
                    {
                        var userId = Users.FirstOrDefault(u => u.Name.Equals(userName))?.UserId;
                        if (userId != null)
                        {
                            var res = await _lwProxy.AddProfileAssignment(userId, SelectedProfile.Id);
                            if (res != null)
                                LoggerHelper.Trace($"Server request: User added to the new profile-assignment: {res.Profile.Name} user:{userId}");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error("fail to save profile assignment", e);
            }
            finally
            {
                // Released in finally so a failed save cannot block ApplyUsersFilter for good.
                _userFilterSemaphore.Release();
            }
        }

        private bool OnSaveProfileAssignmentCommandCanExe()
        {
            return AnyChangeMade();
        }

        private bool OnResetProfileAssignmentCommandCanExe()
        {
            return AnyChangeMade();
        }
        
        /// <summary>
        ///  Checks if changes to SelectedUsers have been made
        /// </summary>
        private bool AnyChangeMade()
        {
            // The null-conditional chain makes this safe while ProfileAssignments is still
            // loading.
            var oldUsers = ProfileAssignments?.FirstOrDefault(p => p.ProfileId.Equals(SelectedProfile.Id))?.Users?.Select(u => u.Name);
            if (oldUsers == null)
                return SelectedUsers.Any();
            return !SelectedUsers.ToHashSet().SetEquals(oldUsers);
        }

        /// <summary>
        /// Reset all changes made
        /// </summary>
        private void OnResetProfileAssignmentCommandExe()
        {
            var profileAssignmentExist = ProfileAssignments.FirstOrDefault(p => p.ProfileId.Equals(SelectedProfile.Id));
            
            // Cleared and refilled in place so views bound to SelectedUsers keep the same
            // collection instance.
            SelectedUsers.Clear();
            if (profileAssignmentExist != null)
            {
                SelectedUsers.AddRange(profileAssignmentExist.Users.Select(u => u.Name));
            }

            // If no list has been built yet, the getter returns a fresh collection, so this clear
            // and refill does not reach the view.
            FilteredAvailableUsers.Clear();
            FilteredAvailableUsers.AddRange(Users.Where(u => !SelectedUsers.Contains(u.Name)).Select(u => u.Name));
            
            ResetProfileAssignmentCommand.RaiseCanExecuteChanged();
            SaveProfileAssignmentCommand.RaiseCanExecuteChanged();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Cancelling the token ends every subscription that SubscribeOnChanges registered with
            // it.
            _cts?.Cancel();
            base.Dispose(disposing);
        }

        #region dataBindings

        public ProfileViewModel SelectedProfile
        {
            // Callers never see null; a missing selection becomes an empty ProfileViewModel.
            get => _selectedProfile ?? new ProfileViewModel();
            set
            {
                if (Equals(_selectedProfile, value)) return;
                _selectedProfile = value;
                OnPropertyChanged();

                // Setting null stores null but does not rebuild the lists or refresh the commands.
                if (value != null)
                {
                    ApplyUsersFilter();
                    ResetProfileAssignmentCommand.RaiseCanExecuteChanged();
                    SaveProfileAssignmentCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Hands the Filter method to the view as a delegate so a search box can filter the bound
        /// lists.
        /// </summary>
        public Func<object, string, bool> FilterProperty => Filter;

        public DelegateCommand SaveProfileAssignmentCommand
        {
            get => _saveProfileAssignmentCommand;
            set
            {
                if (Equals(_saveProfileAssignmentCommand, value)) return;
                _saveProfileAssignmentCommand = value;
                OnPropertyChanged();
            }
        }

        public DelegateCommand ResetProfileAssignmentCommand
        {
            get => _resetProfileAssignmentCommand;
            set
            {
                if (Equals(_resetProfileAssignmentCommand, value)) return;
                _resetProfileAssignmentCommand = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// All Profile Assignments available on client side
        /// </summary>
        public ObservableCollection<ProfileAssignmentViewModel> ProfileAssignments
        {
            get => _profileAssignments;
            set
            {
                if (Equals(ProfileAssignments, value)) return;
                _profileAssignments = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// All Profiles available on client side
        /// </summary>
        public ObservableCollection<ProfileViewModel> Profiles
        {
            get => _profiles;
            set
            {
                if (Equals(Profiles, value)) return;
                _profiles = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// All Users which are available on client side
        /// </summary>
        public ObservableCollection<UserTypeViewModel> Users
        {
            get => _users;
            set
            {
                if (Equals(Users, value)) return;
                _users = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Selected users for selected profile group
        /// </summary>
        public ObservableCollection<string> SelectedUsers
        {
            get => _selectedUsers;
            set
            {
                if(Equals(SelectedUsers, value)) return;
                _selectedUsers = value;
                OnPropertyChanged();
            }
        }
        
        public ObservableCollection<string> FilteredAvailableUsers
        {
            // Never null for callers; before the first rebuild each read returns a new, unbound
            // empty collection.
            get => _filteredAvailableUsers ?? new ObservableCollection<string>();
            set
            {
                if (Equals(FilteredAvailableUsers, value))
                    return;
                _filteredAvailableUsers = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Subscribes to changes of selected users, filtered available users and profile assignments
        /// This is needed to refresh the command states and the user lists
        /// </summary>
        private void SubscribeOnChanges()
        {
            _cts?.Cancel();
            _cts = new CancellationTokenSource();

            // Subscriptions attach to the collection instances present at this moment; later
            // assignments of a new collection to a property are not followed.
            SelectedUsers.Added().Subscribe(_ =>
            {
                ResetProfileAssignmentCommand.RaiseCanExecuteChanged();
                SaveProfileAssignmentCommand.RaiseCanExecuteChanged();
            }, _cts.Token);
            
            SelectedUsers.Removed().Subscribe(_ =>
            {
                ResetProfileAssignmentCommand.RaiseCanExecuteChanged();
                SaveProfileAssignmentCommand.RaiseCanExecuteChanged();
            }, _cts.Token);
            
            FilteredAvailableUsers.Added().Subscribe(_ =>
            {
                ResetProfileAssignmentCommand.RaiseCanExecuteChanged();
                SaveProfileAssignmentCommand.RaiseCanExecuteChanged();
            }, _cts.Token);
            
            FilteredAvailableUsers.Removed().Subscribe(_ =>
            {
                ResetProfileAssignmentCommand.RaiseCanExecuteChanged();
                SaveProfileAssignmentCommand.RaiseCanExecuteChanged();
            }, _cts.Token);

            // Assignments added to or removed from the local collection rebuild the user lists;
            // each change to the list runs one rebuild.
            ProfileAssignments.Added().Subscribe(_ =>
            {
                ApplyUsersFilter();
            }, _cts.Token);
            
            ProfileAssignments.Removed().Subscribe(_ =>
            {
                ApplyUsersFilter();
            }, _cts.Token);
        }

        /// <summary>
        /// Matches a case-insensitive substring: "ann" matches the user "Joanna" and the profile
        /// "Annual". Empty or blank text matches everything, and types other than a string or an
        /// assignment never match.
        /// </summary>
        private bool Filter(object item, string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return true;

            switch (item)
            {
                case string user:
                    return user.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
                case ProfileAssignmentViewModel profileAssignment:
                    // Assignments are matched by the name of their profile, not by their users.
                    return profileAssignment.Profile.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Rebuilds both lists for SelectedProfile from the local ProfileAssignments and Users,
        /// then clears the search box and refreshes the commands. Users stored in the assignment
        /// become the selection and all other users become available; with no stored assignment
        /// everything is available.
        /// </summary>
        private async void ApplyUsersFilter()
        {
            // Waits for any running save, so a rebuild cannot overwrite the selection while a save
            // is still reading it.
            await _userFilterSemaphore.WaitAsync();
            try
            {
                OnUiThread(() =>
                {
                    var profileAssignmentExist =
                        ProfileAssignments.FirstOrDefault(p => p.ProfileId.Equals(SelectedProfile.Id));
                    if (profileAssignmentExist is not null)
                    {
                        var selectedUsers = profileAssignmentExist.Users.Select(u => u.Name).ToList();
                        // SelectedUsers is refilled in place, but FilteredAvailableUsers gets a
                        // new collection, which raises PropertyChanged so the view binds to the
                        // new list.
                        SelectedUsers.Clear();
                        SelectedUsers.AddRange(selectedUsers);
                        FilteredAvailableUsers = new ObservableCollection<string>(Users
                            .Select(u => u.Name)
                            .Where(user => !selectedUsers.Contains(user))
                        );
                    }
                    else
                    {
                        SelectedUsers.Clear();
                        FilteredAvailableUsers = new ObservableCollection<string>(Users.Select(u => u.Name));
                    }
                });
            }
            catch (Exception e)
            {
                LoggerHelper.Error("fail to filter users", e);
            }
            finally
            {
                _userFilterSemaphore.Release();
            }

            // When a profile has been selected, we want to refresh the search box, so that the old search filter doesn't remain.
            // We can also skip applying the filter, as the whole collection is new.
            ClearSearch?.Invoke();
            SaveProfileAssignmentCommand.RaiseCanExecuteChanged();
            ResetProfileAssignmentCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Raised after each rebuild of the user lists so the view can clear its search text.
        /// </summary>
        public event Action ClearSearch;
        #endregion
   }
}
