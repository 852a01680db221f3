/*
 * Manages which users are assigned to which profiles for the lone worker module. It loads
 * assignments, users and profiles in the background through LwDataProviderService and exposes them
 * as bindable collections. Adds and deletes go to the server through ILwProxyService. The add and
 * edit panels share SelectedUsers, AvailableUsers and SelectedProfile, so opening either panel
 * first runs the other's close command to clear that shared state. When a row is edited, three
 * instances are built from it: SelectedProfileAssignment, UpdateProfileAssignment, and
 * CleanProfileAssignment, the baseline that save compares against and reset restores from.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using BusinessModules.LoneWorker.Service;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.LW;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.UI;
using Infrastructure.Localization;
using Prism.Commands;

namespace BusinessModules.LoneWorker.ViewModels
{
    public class LwProfileAssignmentViewModel : BaseViewModel, IClearSearchDataContext
    {
        /// <summary>
        /// Resolved when the instance is created, before the constructor body runs. Every server
        /// write (add and delete) goes through it, while every read goes through LwData.
        /// </summary>
        private readonly ILwProxyService _lwProxy = ServiceLocator.Current.GetInstance<ILwProxyService>();
        private LwDataProviderService _dm;
        private bool _isAddUserProfileShown;
        private bool _isUpdateUserProfileShown;
        private ObservableCollection<ProfileAssignmentUsersViewModel> _profileAssignments;
        private ObservableCollection<ProfileViewModel> _profiles;
        private ObservableCollection<UserTypeViewModel> _users;
        /// <summary>
        /// Holds user names, not ids, as does SelectedUsers below. Names are turned back into ids
        /// by searching Users whenever a server call is made.
        /// </summary>
        private ObservableCollection<string> _availableUser = new ObservableCollection<string>();
        private ObservableCollection<string> _selectedUsers = new ObservableCollection<string>();
        private ProfileAssignmentUsersViewModel _newProfileAssignment = new ProfileAssignmentUsersViewModel();
        private ProfileAssignmentUsersViewModel _selectedProfileAssignment;
        /// <summary>
        /// Starts as an empty ProfileViewModel rather than null, and each close command replaces it
        /// with a fresh empty one. This means the null check in IsNewProfileWindowDirty only sees
        /// null if a binding sets it.
        /// </summary>
        private ProfileViewModel _selectedProfile = new ProfileViewModel();
        private ProfileAssignmentUsersViewModel _updateProfileAssignment = new ProfileAssignmentUsersViewModel();
        private DelegateCommand _saveNewProfileAssignmentCommand;
        private ICommand _showOrHideAddUserProfileCommand;
        private ICommand _deleteProfileAssignmentCommand;
        private ICommand _showUpdateProfileAssignmentCommand;
        private DelegateCommand _closeUpdateProfileAssignmentCommand;
        private DelegateCommand _updateProfileAssignmentCommand;
        private DelegateCommand _resetUpdatedProfileAssignmentCommand;
        /// <summary>
        /// Baseline for the edit panel, set when a row is opened for editing. Save compares
        /// SelectedUsers with its UserNames, and reset copies those names back.
        /// </summary>
        private ProfileAssignmentUsersViewModel _cleanProfileAssignment;

        public LwProfileAssignmentViewModel()
        {
            LwData = ServiceLocator.Current.GetInstance<LwDataProviderService>();
            ShowOrHideAddUserProfileCommand = new DelegateCommand(OnShowOrHideAddUserProfileCommandExe);
            SaveNewProfileAssignmentCommand = new DelegateCommand(OnSaveNewUserProfileCommandExe, OnSaveNewUserProfileCommandCanExe);
            CloseNewProfileAssignmentCommand = new DelegateCommand(OnCloseNewProfileAssignmentCommandExe);
            ShowUpdateProfileAssignmentCommand = new DelegateCommand<ProfileAssignmentUsersViewModel>(OnShowUpdateProfileAssignmentCommandExe);
            CloseUpdateProfileAssignmentCommand = new DelegateCommand(OnCloseUpdateProfileAssignmentCommandExe);
            UpdateProfileAssignmentCommand = new DelegateCommand(OnUpdateProfileAssignmentCommandExe, OnUpdateProfileAssignmentCommandCanExe);
            ResetUpdatedProfileAssignmentCommand = new DelegateCommand(OnResetUpdatedProfileAssignmentCommandExe, OnResetUpdatedProfileAssignmentCommandCanExe);
            DeleteProfileAssignmentCommand = new DelegateCommand<ProfileAssignmentUsersViewModel>(OnDeleteProfileAssignmentCommandExe);
            // Loading is started without awaiting it, so the constructor returns while Users,
            // Profiles and ProfileAssignments are still null. That is why the show and close
            // handlers guard Users with a null-conditional.
            TaskExtensions.RunInBackground(InitAsync());
        }

        /// <summary>
        /// Assignments are fetched once on their own and then again together with users and
        /// profiles. Each fetch replaces a whole collection property, so bindings get one change
        /// notification per replacement, not per item.
        /// </summary>
        private async Task InitAsync()
        {
            await Task.Run(RetrieveAllProfileAssignmentsAsync);

            await Task.WhenAll(Task.Run(RetrieveAllUsersAsync),
                Task.Run(RetrieveAllProfilesAsync),
                Task.Run(RetrieveAllProfileAssignmentsAsync));
        }

        /// <summary>
        /// Assigns a new collection rather than filling the current one. The setter raises
        /// PropertyChanged only if the returned instance differs from the one held.
        /// </summary>
        private async Task RetrieveAllProfileAssignmentsAsync()
        {
            ProfileAssignments = await LwData.GetAllProfileAssignments();
        }

        private async Task RetrieveAllUsersAsync()
        {
            Users = await LwData.GetAllIxnenixUsers();
        }

        private async Task RetrieveAllProfilesAsync()
        {
            Profiles = await LwData.GetAllProfiles();
        }

        public LwDataProviderService LwData
        {
            get => _dm;
            set
            {
                if (Equals(_dm, value))
                    return;
                _dm = value;
                OnPropertyChanged(() => LwData);
            }
        }

        /// <summary>
        /// Always returns true, so the save command is always enabled whatever is selected.
        /// </summary>
        private bool OnSaveNewUserProfileCommandCanExe()
        {
            return true;
        }

        /// <summary>
        /// Is async void, so an exception would not reach the command; the try/catch logs it
        /// instead. It walks Users rather than SelectedUsers so each chosen name can be mapped to
        /// an id. For example, with Users A(1), B(2), C(3) and SelectedUsers [A, C], it makes two
        /// awaited calls, one after the other, with "1" and "3" and the same SelectedProfile.Id. A
        /// selected name with no matching user is skipped.
        /// </summary>
        private async void OnSaveNewUserProfileCommandExe()
        {
            try
            {
                foreach (var u in Users)
                {
                    if (SelectedUsers.Contains(u.Name))
                    {
                        await _lwProxy.AddProfileAssignment(u.Id.ToString(), SelectedProfile.Id);
                    }
                }

                // Reached only after every add call succeeds. If a call throws, the users after it
                // are not sent, and the panel stays open with its selections intact.
                IsAddUserProfileShown = false;
                CloseNewProfileAssignmentCommand.Execute();
                NewProfileAssignment.Reset();
                SelectedUsers.Clear();
                AvailableUsers.Clear();
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, "OnSaveNewUserProfileCommandExe");
            }
        }

        private void OnShowOrHideAddUserProfileCommandExe()
        {
            // Closing the edit panel refills AvailableUsers with every name. When the add panel is
            // then shown, that list is cleared and filled again, so it ends with exactly one entry
            // per user. When the panel is toggled off, nothing here is cleared.
            CloseUpdateProfileAssignmentCommand.Execute();
            IsAddUserProfileShown = !IsAddUserProfileShown;
            if (IsAddUserProfileShown)
            {
                AvailableUsers.Clear();
                SelectedProfile = new ProfileViewModel();
                AvailableUsers.AddRange(Users?.Select(u => u.Name) ?? Enumerable.Empty<string>());
                ClearSearch?.Invoke();

            }

        }

        /// <summary>
        /// Discards the add panel's state without any server call and leaves AvailableUsers empty.
        /// </summary>
        private void OnCloseNewProfileAssignmentCommandExe()
        {
            IsAddUserProfileShown = false;
            NewProfileAssignment.Reset();
            SelectedUsers.Clear();
            AvailableUsers.Clear();
            SelectedProfile = new ProfileViewModel();
        }

        private bool IsNewProfileWindowDirty()
        {
            if (SelectedUsers.Count > 0)
                return true;
            if (SelectedProfile != null)
                return true;
            return false;
        }

        /// <summary>
        /// Runs the add panel's close command first so its selections do not leak into the edit
        /// panel. SelectedProfileAssignment is kept for reset, and UpdateProfileAssignment is the
        /// instance the view edits.
        /// </summary>
        private async void OnShowUpdateProfileAssignmentCommandExe(ProfileAssignmentUsersViewModel toUpdate)
        {
            CloseNewProfileAssignmentCommand.Execute();
            SelectedProfileAssignment = new ProfileAssignmentUsersViewModel(toUpdate);
            UpdateProfileAssignment = new ProfileAssignmentUsersViewModel(toUpdate);
            SelectedUsers.Clear();
            // Looks up one id at a time and awaits each lookup, so SelectedUsers follows the order
            // of UserIds.
            foreach (var id in toUpdate.UserIds)
            {
                var user = await LwData.GetIxnenixUserByUserId(id);
                SelectedUsers.Add(user.Name);
            }

            // Writes the resolved names back onto the row that was passed in. The copies made
            // above were taken before this assignment; the baseline is taken after it.
            toUpdate.UserNames = new List<string>(SelectedUsers);
            CleanProfileAssignment = new ProfileAssignmentUsersViewModel(toUpdate);
            // AvailableUsers was emptied by the add panel's close command above, so it now holds
            // every user not already assigned. For example, Users A, B, C with assigned [B] gives
            // SelectedUsers [B] and AvailableUsers [A, C].
            AvailableUsers.AddRange(Users.Where(u => SelectedUsers.Contains(u.Name) == false).Select(u => u.Name));
            SelectedProfile = new ProfileViewModel(toUpdate.Profile);
            IsUpdateUserProfileShown = true;
            // Lets bound buttons query their state again, although both predicates currently
            // return true.
            ResetUpdatedProfileAssignmentCommand.RaiseCanExecuteChanged();
            UpdateProfileAssignmentCommand.RaiseCanExecuteChanged();
            ClearSearch?.Invoke();
        }

        /// <summary>
        /// Unlike closing the add panel, this refills AvailableUsers with every user name after
        /// clearing the selections.
        /// </summary>
        private void OnCloseUpdateProfileAssignmentCommandExe()
        {
            IsUpdateUserProfileShown = false;
            UpdateProfileAssignment.Reset();
            SelectedProfile = new ProfileViewModel();
            SelectedUsers.Clear();
            AvailableUsers.Clear();
            AvailableUsers.AddRange(Users?.Select(u => u.Name) ?? Enumerable.Empty<string>());
        }

        /// <summary>
        /// Applies the difference between the baseline and the current selection in two passes. For
        /// example, a baseline of [A, B] and a selection of [B, C] adds C and deletes A, and leaves
        /// B untouched. Both passes use the baseline's ProfileId, and each name is mapped to an id
        /// through Users; a name with no match is skipped.
        /// </summary>
        private async void OnUpdateProfileAssignmentCommandExe()
        {
            try
            {
            foreach (var userName in SelectedUsers)
            {
                if (!CleanProfileAssignment.UserNames.Contains(userName))
                {
                    
                    var userId = Users.FirstOrDefault(u => u.Name.Equals(userName))?.Id;
                    if (userId != null)
                    { 
                        await _lwProxy.AddProfileAssignment(userId.ToString(), CleanProfileAssignment.ProfileId);
                    }
                }
            }

            // Iterates over a copied list of the baseline names, not the live collection.
            foreach (var selectedUser in CleanProfileAssignment.UserNames.ToList())
            {
                if (!SelectedUsers.Contains(selectedUser))
                {
                    var userId = Users.FirstOrDefault(u => u.Name.Equals(selectedUser))?.Id;
                    if (userId != null)
                    {
                        var listUserId = new List<string> {userId.ToString()};
                       // Deletes one user per call, wrapping the single id in a list because the
                       // proxy takes a list of ids.
                       await _lwProxy.DeleteProfileAssignment(listUserId, CleanProfileAssignment.ProfileId);
                    }
                }

            }
            // Closes the panel only after every add and delete has finished. An exception skips
            // this, so the panel stays open with the edited selection.
            CloseUpdateProfileAssignmentCommand.Execute();
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, "OnUpdateProfileAssignmentCommandExe");
            }
        }

        private bool OnUpdateProfileAssignmentCommandCanExe()
        {
            return true;
        }

        private bool OnResetUpdatedProfileAssignmentCommandCanExe()
        {
            return true;
        }

        /// <summary>
        /// Restores the edit panel without refetching. UpdateProfileAssignment is rebuilt from
        /// SelectedProfileAssignment, and both user lists are rebuilt from CleanProfileAssignment's
        /// names. This yields the same split between selected and available users as when the panel
        /// was opened.
        /// </summary>
        private void OnResetUpdatedProfileAssignmentCommandExe()
        {
            UpdateProfileAssignment = new ProfileAssignmentUsersViewModel(SelectedProfileAssignment);
            SelectedUsers.Clear();
            SelectedUsers.AddRange(CleanProfileAssignment.UserNames);
            AvailableUsers.Clear();
            AvailableUsers.AddRange(Users.Where(u => SelectedUsers.Contains(u.Name) == false).Select(u => u.Name));
            ResetUpdatedProfileAssignmentCommand.RaiseCanExecuteChanged();
            UpdateProfileAssignmentCommand.RaiseCanExecuteChanged();
        }


        /// <summary>
        /// Closes both panels before asking for confirmation, so no half-edited state stays on
        /// screen while the dialog is open.
        /// </summary>
        private async void OnDeleteProfileAssignmentCommandExe(ProfileAssignmentUsersViewModel toDelete)
        {
            CloseUpdateProfileAssignmentCommand.Execute();
            CloseNewProfileAssignmentCommand.Execute();
            var name = toDelete.Profile.Name;
            // ConfigureAwait(true) resumes on the captured context after the dialog closes.
            var confirmed = await UserInteractionHelper.ShowMessageAsync(LocalizeMarkupExtension.Localize("DiscardChanges_Lbl"), LocalizeMarkupExtension.Localize("ConfirmationTitle"), UserMessageOption.OKCancel).ConfigureAwait(true);
            // Only an OK result continues. Any other answer leaves the assignment in place.
            if (confirmed != MessageBoxResult.OK) return;
            // Removes every user of the row in one call, using the row's own ids and profile id.
            await _lwProxy.DeleteProfileAssignment(toDelete.UserIds, toDelete.ProfileId);

            
        }

        /// <summary>
        /// This setter and the similar ones below return early when the value is unchanged, so
        /// PropertyChanged fires only on an actual change.
        /// </summary>
        public bool IsAddUserProfileShown
        {
            get => _isAddUserProfileShown;
            set
            {
                if (_isAddUserProfileShown == value)
                    return;
                _isAddUserProfileShown = value;
                OnPropertyChanged(() => IsAddUserProfileShown);
            }
        }

        public bool IsUpdateUserProfileShown
        {
            get => _isUpdateUserProfileShown;
            set
            {
                if (_isUpdateUserProfileShown == value)
                    return;
                _isUpdateUserProfileShown = value;
                OnPropertyChanged(() => IsUpdateUserProfileShown);
            }
        }

        /// <summary>
        /// For collection properties, Equals compares references, because ObservableCollection does
        /// not override it. Replacing the collection notifies the view; adding or removing items is
        /// reported by the collection itself.
        /// </summary>
        public ObservableCollection<ProfileAssignmentUsersViewModel> ProfileAssignments
        {
            get => _profileAssignments;
            set
            {
                if (Equals(ProfileAssignments, value))
                    return;
                _profileAssignments = value;
                OnPropertyChanged(() => ProfileAssignments);
            }
        }
        
        public ObservableCollection<ProfileViewModel> Profiles
        {
            get => _profiles;
            set
            {
                if (Equals(Profiles, value))
                    return;
                _profiles = value;
                OnPropertyChanged(() => Profiles);
            }
        }

        public ObservableCollection<UserTypeViewModel> Users
        {
            get => _users;
            set
            {
                if (Equals(Users, value))
                    return;
                _users = value;
                OnPropertyChanged(() => Users);
            }
        }

        public ObservableCollection<string> AvailableUsers
        {
            get => _availableUser;
            set
            {
                if (Equals(AvailableUsers, value))
                    return;
                _availableUser = value;
                OnPropertyChanged(() => AvailableUsers);
            }
        }

        public ObservableCollection<string> SelectedUsers
        {
            get => _selectedUsers;
            set
            {
                if (Equals(SelectedUsers, value))
                    return;
                _selectedUsers = value;
                OnPropertyChanged(() => SelectedUsers);
            }
        }

        public ProfileAssignmentUsersViewModel NewProfileAssignment
        {
            get => _newProfileAssignment;
            set
            {
                if (Equals(_newProfileAssignment, value))
                    return;
                _newProfileAssignment = value;
                OnPropertyChanged(() => NewProfileAssignment);
            }
        }

        public ProfileAssignmentUsersViewModel SelectedProfileAssignment
        {
            get => _selectedProfileAssignment;
            set
            {
                if (Equals(_selectedProfileAssignment, value))
                    return;
                _selectedProfileAssignment = value;
                OnPropertyChanged(() => SelectedProfileAssignment);
            }
        }

        public ProfileViewModel SelectedProfile
        {
            get => _selectedProfile;
            set
            {
                if (Equals(_selectedProfile, value))
                    return;
                _selectedProfile = value;
                OnPropertyChanged(() => SelectedProfile);
            }
        }

        public ProfileAssignmentUsersViewModel UpdateProfileAssignment
        {
            get => _updateProfileAssignment;
            set
            {
                if (Equals(_updateProfileAssignment, value))
                    return;
                _updateProfileAssignment = value;
                OnPropertyChanged(() => UpdateProfileAssignment);
            }
        }

        public DelegateCommand SaveNewProfileAssignmentCommand
        {
            get => _saveNewProfileAssignmentCommand;
            set
            {
                if (Equals(_saveNewProfileAssignmentCommand, value))
                    return;
                _saveNewProfileAssignmentCommand = value;
                OnPropertyChanged(() => SaveNewProfileAssignmentCommand);
            }
        }

        /// <summary>
        /// Get-only and assigned once in the constructor. The other handlers invoke it directly
        /// through Execute to reset the add panel.
        /// </summary>
        public DelegateCommand CloseNewProfileAssignmentCommand { get; }

        public ICommand ShowOrHideAddUserProfileCommand
        {
            get => _showOrHideAddUserProfileCommand;
            set
            {
                if (Equals(_showOrHideAddUserProfileCommand, value))
                    return;
                _showOrHideAddUserProfileCommand = value;
                OnPropertyChanged(() => ShowOrHideAddUserProfileCommand);
            }
        }

        public ICommand DeleteProfileAssignmentCommand
        {
            get => _deleteProfileAssignmentCommand;
            set
            {
                if (Equals(_deleteProfileAssignmentCommand, value))
                    return;
                _deleteProfileAssignmentCommand = value;
                OnPropertyChanged(() => DeleteProfileAssignmentCommand);
            }
        }

        public ICommand ShowUpdateProfileAssignmentCommand
        {
            get => _showUpdateProfileAssignmentCommand;
            set
            {
                if (Equals(_showUpdateProfileAssignmentCommand, value))
                    return;
                _showUpdateProfileAssignmentCommand = value;
                OnPropertyChanged(() => ShowUpdateProfileAssignmentCommand);
            }
        }

        /// <summary>
        /// Also executed directly by the add, delete and save handlers. Changing this command would
        /// change how all of those handlers reset the edit panel.
        /// </summary>
        public DelegateCommand CloseUpdateProfileAssignmentCommand
        {
            get => _closeUpdateProfileAssignmentCommand;
            set
            {
                if (Equals(_closeUpdateProfileAssignmentCommand, value))
                    return;
                _closeUpdateProfileAssignmentCommand = value;
                OnPropertyChanged(() => CloseUpdateProfileAssignmentCommand);
            }
        }

        public DelegateCommand UpdateProfileAssignmentCommand
        {
            get => _updateProfileAssignmentCommand;
            set
            {
                if (Equals(_updateProfileAssignmentCommand, value))
                    return;
                _updateProfileAssignmentCommand = value;
                OnPropertyChanged(() => UpdateProfileAssignmentCommand);
            }
        }

        public DelegateCommand ResetUpdatedProfileAssignmentCommand
        {
            get => _resetUpdatedProfileAssignmentCommand;
            set
            {
                if (Equals(_resetUpdatedProfileAssignmentCommand, value))
                    return;
                _resetUpdatedProfileAssignmentCommand = value;
                OnPropertyChanged(() => ResetUpdatedProfileAssignmentCommand);
            }
        }

        /// <summary>
        /// Built from the row after its UserNames have been overwritten with the resolved names.
        /// This makes its names comparable with SelectedUsers in save and reset.
        /// </summary>
        public ProfileAssignmentUsersViewModel CleanProfileAssignment
        {
            get => _cleanProfileAssignment;
            set
            {
                if (Equals(_cleanProfileAssignment, value))
                    return;
                _cleanProfileAssignment = value;
                OnPropertyChanged(() => CleanProfileAssignment);
            }
        }

        /// <summary>
        /// Raised after the add panel opens and after the edit panel has been filled. The
        /// null-conditional invoke means the view models work with no subscriber.
        /// </summary>
        public event Action ClearSearch;
    }
}
