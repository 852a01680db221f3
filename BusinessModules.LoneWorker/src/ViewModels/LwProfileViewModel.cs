/*
 * Keeps the list of lone-worker profiles and drives the add form, the update form and delete for
 * them. Both forms edit one shared object, Profile: opening either form first closes the other,
 * and closing either resets Profile, so each form starts blank or from the chosen profile. Saves,
 * updates and deletes go to the proxy service, and exceptions are logged. The profile list is
 * loaded once on a thread-pool thread at construction, and FilterProperty gives the view a
 * case-insensitive name filter.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using BusinessModules.LoneWorker.Service;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.UI;
using Infrastructure.Localization;
using Prism.Commands;

namespace BusinessModules.LoneWorker.ViewModels
{
    public class LwProfileViewModel : BaseViewModel, IClearSearchDataContext
    {
        /// <summary>
        /// Resolved from the service locator during field initialization, before the constructor
        /// body runs; every add, update and delete request goes through it.
        /// </summary>
        private readonly ILwProxyService _lwProxy = ServiceLocator.Current.GetInstance<ILwProxyService>();

        private LwDataProviderService _lwData;
        /// <summary>
        /// The working object that both the add form and the update form bind to; it is reset when
        /// either form closes.
        /// </summary>
        private ProfileViewModel _profile = new ProfileViewModel();
        private ProfileViewModel _updateProfile = new ProfileViewModel();
        /// <summary>
        /// The list item chosen for editing, kept apart from Profile so that a reset can rebuild
        /// Profile from it and delete can match on its Id.
        /// </summary>
        private ProfileViewModel _selectedProfile;
        /// <summary>
        /// Backs _cleanedUpdatedProfile; null until an update form has been opened.
        /// </summary>
        private ProfileViewModel _cleanedProfile;

        private ObservableCollection<ProfileViewModel> _profiles = new ObservableCollection<ProfileViewModel>();
        private bool _isAddProfileShown;
        private ICommand _showOrHideAddProfileCommand;
        private DelegateCommand _saveNewProfileCommand;
        private bool _isUpdateProfileShown;
        private ICommand _showUpdateProfileCommand;
        private ICommand _deleteProfileCommand;
        private DelegateCommand _closeUpdateProfileCommand;
        private DelegateCommand _updateProfileCommand;
        private DelegateCommand _resetUpdatedProfileCommand;

        /// <summary>
        /// Raised when the add form opens and when the update form opens, so a subscriber can clear
        /// its search text.
        /// </summary>
        public event Action? ClearSearch;

        public LwProfileViewModel()
        {
            // Set before InitAsync starts, because RetrieveAllProfilesAsync reads LwData.
            LwData = ServiceLocator.Current.GetInstance<LwDataProviderService>();

            ShowOrHideAddProfileCommand = new DelegateCommand(ShowOrHideAddProfileCommandExe);
            SaveNewProfileCommand = new DelegateCommand(OnSaveNewProfileCommandExe, OnSaveNewProfileCommandCanExe);
            CloseNewProfileCommand = new DelegateCommand(OnCloseNewProfileCommandExe);
            ShowUpdateProfileCommand = new DelegateCommand<ProfileViewModel>(OnShowUpdateProfileCommandExe);
            DeleteProfileCommand = new DelegateCommand<ProfileViewModel>(OnDeleteProfileCommandExe);
            CloseUpdateProfileCommand = new DelegateCommand(OnCloseUpdateProfileCommandExe);
            UpdateProfileCommand = new DelegateCommand(OnUpdateProfileCommandExe, OnUpdateProfileCommandCanExe);
            ResetUpdatedProfileCommand =
                new DelegateCommand(OnResetUpdatedProfileCommandExe, OnResetUpdatedProfileCommandCanExe);

            // The initial load starts here and the constructor does not wait for it, so Profiles
            // stays the empty collection until GetAllProfiles returns.
            InitAsync().RunInBackground();
        }
        #region Methods

        public LwDataProviderService LwData
        {
            get => _lwData;
            set
            {
                if (Equals(_lwData, value)) return;
                _lwData = value;
                OnPropertyChanged();
            }
        }

        private async Task InitAsync()
        {
            // Runs the fetch on a thread-pool thread rather than on the caller's context.
            await Task.Run(RetrieveAllProfilesAsync);
        }

        private async Task RetrieveAllProfilesAsync()
        {

            // Replaces the whole collection; the setter raises PropertyChanged only when the new
            // instance differs.
            Profiles = await LwData.GetAllProfiles();

        }
        private void ShowOrHideAddProfileCommandExe()
        {
            // Closing the update form first resets Profile, so an add form opened here never
            // starts from an edited profile.
            CloseUpdateProfileCommand.Execute();
            // Toggles the add form; hiding it this way goes straight to hidden with no discard
            // prompt.
            IsAddProfileShown = !IsAddProfileShown;
            if (IsAddProfileShown)
                ClearSearch?.Invoke();
        }

        /// <summary>
        /// async void because a command handler cannot be awaited, so failures have to be caught
        /// and logged here.
        /// </summary>
        private async void OnSaveNewProfileCommandExe()
        {
            try
            {
                var updatedProfile = await _lwProxy.AddProfile(Profile);
                // A null result keeps the form and its entries as they are.
                if (updatedProfile != null)
                {
                    IsAddProfileShown = false;
                    Profile.Reset();
                }
                // After a successful save Profile is already reset, so the close finds nothing
                // dirty and just hides the form; after a null result the entries remain and the
                // user is asked whether to discard them.
                CloseNewProfileCommand.Execute();
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, nameof(OnSaveNewProfileCommandExe));
            }
        }

        /// <summary>
        /// Always enabled.
        /// </summary>
        private bool OnSaveNewProfileCommandCanExe()
        {
            return true;
        }

        private async void OnCloseNewProfileCommandExe()
        {
            // Keeps the continuation on the captured context, so the form properties change there.
            await CloseNewProfileAsync().ConfigureAwait(true);
        }

        private async Task CloseNewProfileAsync()
        {
            // When nothing has been entered the form closes with no prompt.
            if (IsNewProfileWindowDirty())
            {
                var result = await UserInteractionHelper.ShowMessageAsync(
                        LocalizeMarkupExtension.Localize<string>("DiscardChanges_Lbl", "", ""),
                        LocalizeMarkupExtension.Localize<string>("ConfirmationTitle", "", ""), UserMessageOption.YesNo)
                    .ConfigureAwait(true);
                // Any answer other than Yes leaves the form open with its entries.
                if (result != MessageBoxResult.Yes)
                    return;
            }

            IsAddProfileShown = false;
            Profile.Reset();
        }

        /// <summary>
        /// Reads Profile, the object both forms share. It returns true on the first field that is
        /// set: a name with non-whitespace text, any of the three nullable flags equal to true, a
        /// positive PreAlarmTime, or any of the On toggles. Example: a name of "   ", PreAlarmTime
        /// 0 and every flag off gives false.
        /// </summary>
        private bool IsNewProfileWindowDirty()
        {
            if (!string.IsNullOrWhiteSpace(Profile.Name))
                return true;
            if (Profile.OnScreenButton == true)
                return true;
            if (Profile.EmergencyButtonDoublePress == true)
                return true;
            if (Profile.AllowManualDeactivation == true)
                return true;
            if (Profile.PreAlarmTime > 0)
                return true;
            if (Profile.TiltsShakenDroppedOn)
                return true;
            if (Profile.NoMovementOn)
                return true;
            if (Profile.HighSpeedOn)
                return true;
            if (Profile.OffLineOn)
                return true;
            if (Profile.NoLocationOn)
                return true;
            if (Profile.LowBatteryOn)
                return true;
            if (Profile.BatteryHighTemperatureOn)
                return true;
            if (Profile.NoPttImOn)
                return true;
            if (Profile.WrongPinCodeOn)
                return true;
            if (Profile.IAmOkButtonOn)
                return true;
            if (Profile.QRScanTypeOn)
                return true;
            if (Profile.NfcScanTypeOn)
                return true;
            if (Profile.FingerprintScanOn)
                return true;

            return false;
        }

        private async void OnShowUpdateProfileCommandExe(ProfileViewModel toUpdate)
        {
            // Closing the add form can show the discard prompt; the update form below opens only
            // after the answer, and not while the add form is kept open.
            await CloseNewProfileAsync().ConfigureAwait(true);
            if (IsAddProfileShown)
                return;
            // SelectedProfile keeps the list item itself, while Profile becomes a new
            // ProfileViewModel built from it for the form to edit.
            SelectedProfile = toUpdate;
            Profile = new ProfileViewModel(toUpdate);
            _cleanedUpdatedProfile = new ProfileViewModel(toUpdate);
            IsUpdateProfileShown = true;
            // Makes bound buttons query their can-execute state again now that a profile is
            // loaded.
            ResetUpdatedProfileCommand.RaiseCanExecuteChanged();
            UpdateProfileCommand.RaiseCanExecuteChanged();
            ClearSearch?.Invoke();
        }

        private void OnCloseUpdateProfileCommandExe()
        {
            IsUpdateProfileShown = false;
            Profile.Reset();
            // Null-conditional because _cleanedUpdatedProfile stays null until an update form has
            // been opened.
            _cleanedUpdatedProfile?.Reset();
        }

        private async void OnUpdateProfileCommandExe()
        {
            // As on the add path, an exception from UpdateProfile is logged.
            try
            {
                var requestResult = await _lwProxy.UpdateProfile(Profile);
                if (requestResult != null)
                    Console.WriteLine($"{requestResult.Name} profile was update");
                // Runs after any result, null included; when UpdateProfile throws, this line is
                // skipped and the form stays open.
                CloseUpdateProfileCommand.Execute();
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, nameof(OnUpdateProfileCommandExe));
            }
        }

        /// <summary>
        /// Always enabled, like the reset command below.
        /// </summary>
        private bool OnUpdateProfileCommandCanExe()
        {
            return true;
        }

        private bool OnResetUpdatedProfileCommandCanExe()
        {
            return true;
        }

        private void OnResetUpdatedProfileCommandExe()
        {
            // Builds the fresh copy from SelectedProfile into Profile, which the update form
            // edits.
            Profile = new ProfileViewModel(SelectedProfile);
            // Tells bound buttons to query can-execute again now that Profile is a new instance.
            ResetUpdatedProfileCommand.RaiseCanExecuteChanged();
            UpdateProfileCommand.RaiseCanExecuteChanged();
        }

        private async void OnDeleteProfileCommandExe(ProfileViewModel toDelete)
        {
            var profileToDelete = toDelete.Name;
            // The prompt text is the localized confirmation, followed by ":\n" and the profile's
            // name.
            var result = await UserInteractionHelper.ShowMessageAsync(
                    LocalizeMarkupExtension.Localize<string>("DeleteProfileConfirmation_Txt", "", "") + ":\n" + profileToDelete,
                    LocalizeMarkupExtension.Localize<string>("ConfirmationTitle", "", ""), UserMessageOption.YesNo)
                .ConfigureAwait(true);
            // Only Yes goes on to the delete request.
            if (result != MessageBoxResult.Yes)
                return;

            try
            {
                var requestResult = await _lwProxy.DeleteProfile(toDelete);
                if (requestResult != null)
                    Console.WriteLine($"{requestResult.Name}profile was delete");
                // Closes the update form only when the deleted profile is the one open in it,
                // matched by Id; SelectedProfile?. covers the case where no profile has been
                // selected.
                if (toDelete.Id == SelectedProfile?.Id)
                    CloseUpdateProfileCommand.Execute();
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, nameof(OnDeleteProfileCommandExe));
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Each property setter below raises PropertyChanged only when the new value differs by
        /// Equals, so assigning the same instance again notifies no one.
        /// </summary>
        public ProfileViewModel Profile
        {
            get => _profile;
            set
            {
                if (Equals(_profile, value))
                    return;
                _profile = value;
                OnPropertyChanged();
            }
        }

        public ProfileViewModel UpdateProfile
        {
            get => _updateProfile;
            set
            {
                if (Equals(_updateProfile, value))
                    return;
                _updateProfile = value;
                OnPropertyChanged();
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
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Holds a second ProfileViewModel built from the profile opened for update; in this class
        /// it is only reset when the update form closes.
        /// </summary>
        public ProfileViewModel? _cleanedUpdatedProfile
        {
            get => _cleanedProfile;
            set
            {
                if (Equals(_cleanedProfile, value))
                    return;
                _cleanedProfile = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<ProfileViewModel> Profiles
        {
            get => _profiles;
            set
            {
                // Compares through the getter, which returns _profiles, so this matches the other
                // setters.
                if (Equals(Profiles, value))
                    return;
                _profiles = value;
                OnPropertyChanged();
            }
        }

        public bool IsAddProfileShown
        {
            get => _isAddProfileShown;
            set
            {
                if (_isAddProfileShown == value)
                    return;
                _isAddProfileShown = value;
                OnPropertyChanged();
            }
        }

        public ICommand ShowOrHideAddProfileCommand
        {
            get => _showOrHideAddProfileCommand;
            set
            {
                if (Equals(_showOrHideAddProfileCommand, value))
                    return;
                _showOrHideAddProfileCommand = value;
                OnPropertyChanged();
            }
        }

        public DelegateCommand SaveNewProfileCommand
        {
            get => _saveNewProfileCommand;
            set
            {
                if (Equals(_saveNewProfileCommand, value))
                    return;
                _saveNewProfileCommand = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Get-only and assigned once in the constructor.
        /// </summary>
        public DelegateCommand CloseNewProfileCommand { get; }

        public ICommand ShowUpdateProfileCommand
        {
            get => _showUpdateProfileCommand;
            set
            {
                if (Equals(_showUpdateProfileCommand, value))
                    return;
                _showUpdateProfileCommand = value;
                OnPropertyChanged();
            }
        }

        public bool IsUpdateProfileShown
        {
            get => _isUpdateProfileShown;
            set
            {
                if (_isUpdateProfileShown == value)
                    return;
                _isUpdateProfileShown = value;
                OnPropertyChanged();
            }
        }

        public ICommand DeleteProfileCommand
        {
            get => _deleteProfileCommand;
            set
            {
                if (Equals(_deleteProfileCommand, value))
                    return;
                _deleteProfileCommand = value;
                OnPropertyChanged();
            }
        }

        public DelegateCommand CloseUpdateProfileCommand
        {
            get => _closeUpdateProfileCommand;
            set
            {
                if (Equals(_closeUpdateProfileCommand, value))
                    return;
                _closeUpdateProfileCommand = value;
                OnPropertyChanged();
            }
        }

        public DelegateCommand UpdateProfileCommand
        {
            get => _updateProfileCommand;
            set
            {
                if (Equals(_updateProfileCommand, value))
                    return;
                _updateProfileCommand = value;
                OnPropertyChanged();
            }
        }

        public DelegateCommand ResetUpdatedProfileCommand
        {
            get => _resetUpdatedProfileCommand;
            set
            {
                if (Equals(_resetUpdatedProfileCommand, value))
                    return;
                _resetUpdatedProfileCommand = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region FilterProperties

        /// <summary>
        /// Exposes Filter as a delegate the view can call with each item and the current search
        /// text.
        /// </summary>
        public Func<object, string, bool> FilterProperty => Filter;

        private bool Filter(object item, string text)
        {
            // Null, empty or whitespace text matches every item.
            if (string.IsNullOrWhiteSpace(text))
                return true;
            // Items that are not ProfileViewModel never match once text has been entered.
            if (item is not ProfileViewModel profile)
                return false;
            // Case-insensitive substring match, e.g. "ALPHA" matches "Team Alpha 2".
            return profile
                .Name
                .IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        #endregion
    }
}
