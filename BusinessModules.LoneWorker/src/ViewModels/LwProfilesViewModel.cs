/*
 * Shows the lone-worker profiles and runs the add, edit and delete panels for them. The
 * constructor gets its services, connects each command to its handler, watches the add draft's
 * name so Save can be enabled or disabled, and starts loading all profiles. Adding and editing
 * each use their own ProfileViewModel draft. The add draft is kept as one instance and reset in
 * place. The edit draft is a fresh copy of the selected profile, and it is compared with that
 * profile to enable Update and Reset. Before any save, PrepareForServer fills the server-side
 * fields of the draft. Dispose cancels the subscriptions through their token sources.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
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
using Infrastructure.Common.Interfaces.LW;
using Infrastructure.Localization;
using Prism.Commands;

namespace BusinessModules.LoneWorker.ViewModels
{
    public class LwProfilesViewModel : BaseViewModel, IClearSearchDataContext
    {
        /// <summary>
        /// Owns the constructor's subscription to NewProfile.Name; it is readonly and is cancelled
        /// only in Dispose.
        /// </summary>
        private readonly CancellationTokenSource _ctsNewProfile;
        /// <summary>
        /// Replaced each time the edit draft is subscribed again, and cancelling the previous
        /// source ends the watch on the previous draft.
        /// </summary>
        private CancellationTokenSource _ctsUpdateProfile;
        private readonly ILwProxyService _lwProxy = ServiceLocator.Current.GetInstance<ILwProxyService>();
        private LwDataProviderService lwData;
        /// <summary>
        /// The add draft: the code here never replaces this instance, only resets it, so the
        /// constructor's subscription keeps watching the object the panel edits.
        /// </summary>
        private ProfileViewModel newProfile = new ProfileViewModel();
        /// <summary>
        /// The edit draft, rebuilt as a copy of SelectedProfile when an edit is shown or reset.
        /// </summary>
        private ProfileViewModel updateProfile = new ProfileViewModel();
        /// <summary>
        /// The profile chosen for editing; the Update and Reset can-execute checks compare the edit
        /// draft against it.
        /// </summary>
        private ProfileViewModel selectedProfile;
        private System.Collections.ObjectModel.ObservableCollection<ProfileViewModel> profiles;
        private bool isAddProfile;
        private ICommand showOrHideAddProfileCommand;
        private DelegateCommand saveNewProfileCommands;
        private ICommand showUpdateProfileCommand;
        private bool isUpdateProfile;
        private ICommand deleteProfileCommand;
        private DelegateCommand closeUpdateProfileCommand;
        private DelegateCommand updateProfileCommand;
        private DelegateCommand resetUpdatedProfileCommand;

        public LwProfilesViewModel()
        {
            LwData = ServiceLocator.Current.GetInstance<LwDataProviderService>();
            ShowOrHideAddProfileCommand = new DelegateCommand(ShowOrHideAddProfileCommandExe);
            SaveNewProfileCommand = new DelegateCommand(OnSaveNewProfileCommandExe, OnSaveNewProfileCommandCanExe);
            CloseNewProfileCommand = new DelegateCommand(OnCloseNewProfileCommandExe);
            ShowUpdateProfileCommand = new DelegateCommand<ProfileViewModel>(OnShowUpdateProfileCommandExe);
            DeleteProfileCommand = new DelegateCommand<ProfileViewModel>(OnDeleteProfileCommandExe);
            CloseUpdateProfileCommand = new DelegateCommand(OnCloseUpdateProfileCommandExe);
            UpdateProfileCommand = new DelegateCommand(OnUpdateProfileCommandExe, OnUpdateProfileCommandCanExe);
            ResetUpdatedProfileCommand = new DelegateCommand(OnResetUpdatedProfileCommandExe, OnResetUpdatedProfileCommandCanExe);

            _ctsNewProfile = new CancellationTokenSource();
            // Subscribes to the instance held at this moment; replacing NewProfile through its
            // setter would leave this watching the old object.
            NewProfile?.OnPropertyChanges(p => p.Name)
                .Subscribe(_ =>
                {
                    SaveNewProfileCommand.RaiseCanExecuteChanged();
                }, _ctsNewProfile.Token);
           
            // Not awaited, so Profiles stays null until loading completes; the duplicate-name
            // check in OnSaveNewProfileCommandCanExe tolerates that with a null-conditional.
            RetrieveAllProfilesAsync()
                .RunInBackground();
        }

        public LwDataProviderService LwData
        {
            get => lwData;
            set
            {
                if (Equals(lwData, value)) { return; }
                lwData = value;
                OnPropertyChanged(nameof(LwData));
            }
        }

        public ProfileViewModel NewProfile
        {
            get => newProfile;
            set
            {
                if (Equals(newProfile, value)) { return; }
                newProfile = value;
                OnPropertyChanged(nameof(NewProfile));
            }
        }

        public ProfileViewModel UpdateProfile
        {
            get => updateProfile;
            set
            {
                if (Equals(updateProfile, value)) { return; }
                updateProfile = value;
                OnPropertyChanged(nameof(UpdateProfile));
            }
        }

        public ProfileViewModel SelectedProfile
        {
            get => selectedProfile;
            set
            {
                if (Equals(selectedProfile, value)) { return; }
                selectedProfile = value;
                OnPropertyChanged(nameof(SelectedProfile));
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<ProfileViewModel> Profiles
        {
            get => profiles;
            set
            {
                if (Equals(Profiles, value)) { return; }
                profiles = value;
                OnPropertyChanged(nameof(Profiles));
            }
        }

        public bool IsAddProfileShown
        {
            get => isAddProfile;
            set
            {
                if (isAddProfile == value) { return; }
                isAddProfile = value;
                OnPropertyChanged(nameof(IsAddProfileShown));
            }
        }
        public ICommand ShowOrHideAddProfileCommand
        {
            get => showOrHideAddProfileCommand;
            set
            {
                if (Equals(showOrHideAddProfileCommand, value)) { return; }
                showOrHideAddProfileCommand = value;
                OnPropertyChanged(nameof(ShowOrHideAddProfileCommand));
            }
        }
        public DelegateCommand SaveNewProfileCommand
        {
            get => saveNewProfileCommands;
            set
            {
                if (Equals(saveNewProfileCommands, value)) { return; }
                saveNewProfileCommands = value;
                OnPropertyChanged(nameof(SaveNewProfileCommand));
            }
        }
        public DelegateCommand CloseNewProfileCommand { get; }

        public ICommand ShowUpdateProfileCommand
        {
            get => showUpdateProfileCommand;
            set
            {
                if (Equals(showUpdateProfileCommand, value)) { return; }
                showUpdateProfileCommand = value;
                OnPropertyChanged(nameof(ShowUpdateProfileCommand));
            }
        }
        public bool IsUpdateProfileShown
        {
            get => isUpdateProfile;
            set
            {
                if (isUpdateProfile == value) { return; }
                isUpdateProfile = value;
                OnPropertyChanged(nameof(IsUpdateProfileShown));
            }
        }

        public ICommand DeleteProfileCommand
        {
            get => deleteProfileCommand;
            set
            {
                if (Equals(deleteProfileCommand, value)) { return; }
                deleteProfileCommand = value;
                OnPropertyChanged(nameof(DeleteProfileCommand));
            }
        }
        public DelegateCommand CloseUpdateProfileCommand
        {
            get => closeUpdateProfileCommand;
            set
            {
                if (Equals(closeUpdateProfileCommand, value)) { return; }
                closeUpdateProfileCommand = value;
                OnPropertyChanged(nameof(CloseUpdateProfileCommand));
            }
        }
        public DelegateCommand UpdateProfileCommand
        {
            get => updateProfileCommand;
            set
            {
                if (Equals(updateProfileCommand, value)) { return; }
                updateProfileCommand = value;
                OnPropertyChanged(nameof(UpdateProfileCommand));
            }
        }
        public DelegateCommand ResetUpdatedProfileCommand
        {
            get => resetUpdatedProfileCommand;
            set
            {
                if (Equals(resetUpdatedProfileCommand, value)) { return; }
                resetUpdatedProfileCommand = value;
                OnPropertyChanged(nameof(ResetUpdatedProfileCommand));
            }
        }
        

        private async Task RetrieveAllProfilesAsync()
        {
            Profiles = await LwData.GetAllProfiles();
        }
        private void ShowOrHideAddProfileCommandExe()
        {
            // Runs the close-update handler first, so the edit panel is hidden and its draft reset
            // before the add panel is toggled; the two panels are never shown at once.
            CloseUpdateProfileCommand.Execute();
            IsAddProfileShown = !IsAddProfileShown;
            if (IsAddProfileShown)
            {
                // The event fires only when the add panel opens, not when it closes.
                ClearSearch?.Invoke();
            }
        }

        /// <summary>
        /// Changes the given view model in place, copying each of the thirteen ...Vm values into
        /// its matching server field, so it must run before the proxy call sends the object.
        /// </summary>
        private void PrepareForServer(ProfileViewModel profileViewModel)
        {
            profileViewModel.TiltsShakenDropped  = TranslateToServer.Translate(profileViewModel.TiltsShakenDroppedVm);
            profileViewModel.NoMovement          = TranslateToServer.Translate(profileViewModel.NoMovementVm);
            profileViewModel.HighSpeed           = TranslateToServer.Translate(profileViewModel.HighSpeedVm);
            profileViewModel.OffLine             = TranslateToServer.Translate(profileViewModel.OffLineVm);
            profileViewModel.NoLocation          = TranslateToServer.Translate(profileViewModel.NoLocationVm);
            profileViewModel.LowBattery          = TranslateToServer.Translate(profileViewModel.LowBatteryVm);
            profileViewModel.BatteryHighTemperature          = TranslateToServer.Translate(profileViewModel.BatteryHighTemperatureVm);
            profileViewModel.NoPttIm             = TranslateToServer.Translate(profileViewModel.NoPttImVm);
            profileViewModel.WrongPinCode        = TranslateToServer.Translate(profileViewModel.WrongPinCodeVm);
            profileViewModel.IAmOkButton         = TranslateToServer.Translate(profileViewModel.IAmOkButtonVm);
            profileViewModel.QrScan              = TranslateToServer.Translate(profileViewModel.QrScanVm);
            profileViewModel.NfcScan             = TranslateToServer.Translate(profileViewModel.NfcScanVm);
            profileViewModel.FingerprintScan     = TranslateToServer.Translate(profileViewModel.FingerPrintScanVm);
        }
        /// <summary>
        /// Because the method is async void, exceptions are caught here. The panel closes and the
        /// draft resets only when the proxy returns a non-null profile, so on null or on an
        /// exception the user keeps the draft.
        /// </summary>
        private async void OnSaveNewProfileCommandExe()
        {
            try
            {
                PrepareForServer(NewProfile);
                var addedProfile = await _lwProxy.AddProfile(NewProfile);
                if (addedProfile != null)
                {
                    IsAddProfileShown = false;
                    NewProfile.Reset();

                    LoggerHelper.Trace($"Added new profile named: {addedProfile.Name}");
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex);
            }
        }

        /// <summary>
        /// This can-execute check also changes data: on every evaluation it trims leading
        /// whitespace from the name. For example, "  Night shift" becomes "Night shift" and is
        /// refused if a loaded profile has that exact name, compared case-sensitively. Trailing
        /// spaces are kept, so "Night shift " would still pass.
        /// </summary>
        private bool OnSaveNewProfileCommandCanExe()
        {
            NewProfile.Name = NewProfile.Name.TrimStart();
            if (Profiles?.Any(p => p.Name.Equals(NewProfile.Name)) == true || string.IsNullOrWhiteSpace(NewProfile.Name))
            { 
                return false;
            }
            return true;
        }

        private async void OnCloseNewProfileCommandExe()
        {
            ProfileViewModel emptyProfile = new ProfileViewModel();

            // A draft is seen as changed when ProfileViewModel.Equals says it differs from a fresh
            // instance, and only then is confirmation asked.
            if (!NewProfile.Equals(emptyProfile))
            {
                // Any answer except Yes leaves the panel and draft as they are.
                // ConfigureAwait(true) keeps the continuation on the UI context, where the bound
                // properties are set.
                if (await UserInteractionHelper.ShowMessageAsync(  LocalizeMarkupExtension.Localize<string>("DiscardChanges_Lbl", "", ""),  LocalizeMarkupExtension.Localize<string>("ConfirmationTitle", "", ""),  UserMessageOption.YesNo).ConfigureAwait(true) != MessageBoxResult.Yes) { return; }
            }

            IsAddProfileShown = false;
            NewProfile.Reset();
        }

        
        private void OnShowUpdateProfileCommandExe(ProfileViewModel toUpdate)
        {
            IsAddProfileShown = false;
            IsUpdateProfileShown = true;
            SelectedProfile = toUpdate;
            // A copy is made so edits do not touch the listed item until the server update is
            // sent.
            UpdateProfile = new ProfileViewModel(toUpdate);

            ResetUpdatedProfileCommand.RaiseCanExecuteChanged();
            UpdateProfileCommand.RaiseCanExecuteChanged();
            ClearSearch?.Invoke();
            // Subscribing again is needed because UpdateProfile now points to a new object.
            SubscribeOnProfileUpdatedChanged();
        }
        private void OnCloseUpdateProfileCommandExe()
        {
            IsUpdateProfileShown = false;
            // Resets the draft in place; SelectedProfile stays set until another edit replaces it.
            UpdateProfile.Reset();
        }
        

        /// <summary>
        /// The edit closes even when the server returns null, so unsaved changes are discarded in
        /// that case. As with saving a new profile, exceptions are caught and logged here.
        /// </summary>
        private async void OnUpdateProfileCommandExe()
        {
            try
            {
                // Translates the edit draft, not SelectedProfile, so the listed item is unchanged
                // by the send.
                PrepareForServer(UpdateProfile);
                var updatedProfile = await _lwProxy.UpdateProfile(UpdateProfile);
                if (updatedProfile != null)
                {
                    LoggerHelper.Trace($"Updated profile named: {updatedProfile.Name}");
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex);
            }

            // This sits outside the try, so it also runs after a logged exception.
            CloseUpdateProfileCommand.Execute();
        }

        /// <summary>
        /// Raised when the add panel opens and whenever an edit starts; the null-conditional calls
        /// mean no subscriber is required.
        /// </summary>
        public event Action ClearSearch;

        private void SubscribeOnProfileUpdatedChanged()
        {
            // The previous subscription is cancelled before a new source is created, so only one
            // draft is watched at a time.
            _ctsUpdateProfile?.Cancel();
            _ctsUpdateProfile = new CancellationTokenSource();

            // When this returns early, the new token source is left with nothing subscribed to it.
            if (UpdateProfile == null) return;

            // Any property change on the draft makes both Update and Reset evaluate again, because
            // each compares the whole draft with SelectedProfile.
            UpdateProfile.OnAnyPropertyChanges()
                .Subscribe(_ =>
                {  
                    ResetUpdatedProfileCommand.RaiseCanExecuteChanged();
                    UpdateProfileCommand.RaiseCanExecuteChanged();
                }, _ctsUpdateProfile.Token);
        }

        /// <summary>
        /// Update needs a selection, a name that is not empty, and a draft that Equals reports as
        /// different from the original. Unlike the add path, there is no duplicate check and no
        /// whitespace trim, so a name of only spaces passes IsNullOrEmpty.
        /// </summary>
        private bool OnUpdateProfileCommandCanExe() => 
            SelectedProfile != null 
            && !string.IsNullOrEmpty(UpdateProfile.Name)
            && !UpdateProfile.Equals(SelectedProfile);

        /// <summary>
        /// Reset uses the same comparison as Update without the name check, so it is enabled by any
        /// difference, even an empty name.
        /// </summary>
        private bool OnResetUpdatedProfileCommandCanExe() => 
            SelectedProfile != null 
            && !(UpdateProfile.Equals(SelectedProfile));

        private void OnResetUpdatedProfileCommandExe()
        {
            // The draft is replaced rather than reset in place, so the property-change
            // subscription below must be renewed.
            UpdateProfile = new ProfileViewModel(SelectedProfile);

            ResetUpdatedProfileCommand.RaiseCanExecuteChanged();
            UpdateProfileCommand.RaiseCanExecuteChanged();
            SubscribeOnProfileUpdatedChanged();
        }
        private async void OnDeleteProfileCommandExe(ProfileViewModel toDelete)
        {
            // The name is captured before the dialog so the confirmation text shows the profile as
            // it was when Delete was pressed.
            var profileName = toDelete.Name;
            if (await UserInteractionHelper.ShowMessageAsync($"{LocalizeMarkupExtension.Localize<string>("DeleteProfileConfirmation_Txt", "", "")}:\n{profileName}", LocalizeMarkupExtension.Localize<string>("ConfirmationTitle", "", ""), UserMessageOption.YesNo).ConfigureAwait(true)
                != MessageBoxResult.Yes) { return; }

            try
            {
                var deletedProfile = await _lwProxy.DeleteProfile(toDelete);
                if (deletedProfile != null)
                {
                    LoggerHelper.Trace($"Deleted profile named: {deletedProfile.Name}");
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex);
            }
            // Both panels close after a confirmed delete whatever the proxy returns; declining at
            // the dialog leaves the panels as they were.
            IsUpdateProfileShown = false;
            IsAddProfileShown = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Cancelling both tokens ends the name and edit-draft subscriptions before the base
            // class disposes.
            _ctsNewProfile?.Cancel();
            _ctsUpdateProfile?.Cancel();
            base.Dispose(disposing);
        }

        private bool Filter(object item, string text)
        {
            // Blank or whitespace-only search text matches every item.
            if (string.IsNullOrWhiteSpace(text)) { return true; }

            // Otherwise the match is a case-insensitive substring match on the name, so "shift"
            // matches "Night Shift"; items that are not ProfileViewModel never match.
            return item is ProfileViewModel p && p.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Exposes Filter as a delegate so a view can bind to it as a property.
        /// </summary>
        public Func<object, string, bool> FilterProperty => Filter;

    }
}
