/*
 * Lets the user view and change the license permission that _ixnenix holds for the managed
 * contact. The constructor marks the tab busy and starts Init in the background. Init waits for
 * the container's data task and loads the license templates. It takes the template whose
 * permission matches the contact's current license as the initial selection, and adds a Custom
 * entry when none matches. Apply sends the selected permission and, on success, makes it both the
 * contact's license and the new initial selection. Init and Apply both end in ResetUI, which on
 * the UI thread puts the selection back to the initial license and clears the busy flag.
 */
using Infrastructure.Common;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using Prism.Commands;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace BusinessModules.ContactsModule.ViewModels
{
    internal class ManageContactLicenseViewModel : BaseViewModel, IManagedCotnactTabVM
    {
        readonly IITOService _ixnenix;
        /// <summary>
        /// Set while ApplyAsync runs; the apply command's can-execute predicate reads it.
        /// </summary>
        bool _applying;
        /// <summary>
        /// The license that counts as saved, set during loading and after a successful apply;
        /// ResetUI restores it and IsResetBtnEnabled compares against it.
        /// </summary>
        IIxnenixLicenseViewModel _initialSelectedLicense;
        ICommand _applyCommand;
        ICommand _resetCommand;
        ObservableCollection<IIxnenixLicenseViewModel> _availableLicenses;
        IIxnenixLicenseViewModel _selectedLicense;
        public ICommand ApplyCommand
        {
            get
            {
                return _applyCommand;
            }
            set
            {
                if (Equals(_applyCommand, value)) return;
                _applyCommand = value;
                OnPropertyChanged(() => ApplyCommand);
            }
        }

        public ICommand ResetCommand
        {
            get
            {
                return _resetCommand;
            }
            set
            {
                if (Equals(_resetCommand, value)) return;
                _resetCommand = value;
                OnPropertyChanged(() => ResetCommand);
            }
        }

        public ObservableCollection<IIxnenixLicenseViewModel> AvailableLicenses
        {
            get
            {
                return _availableLicenses;
            }
            set
            {
                if (Equals(_availableLicenses, value)) return;
                _availableLicenses = value;
                OnPropertyChanged(() => AvailableLicenses);
            }
        }

        public IIxnenixLicenseViewModel SelectedLicense
        {
            get
            {
                return _selectedLicense;
            }
            set
            {
                if (Equals(_selectedLicense, value)) return;
                _selectedLicense = value;
                // IsResetBtnEnabled is derived from the selection and has no setter, so its change
                // is raised here.
                OnPropertyChanged(() => IsResetBtnEnabled);
                OnPropertyChanged(() => SelectedLicense);
            }
        }

        public bool IsResetBtnEnabled
        {
            get
            {
                // True once the user picks a license other than the saved one, judged by the
                // license type's own Equals.
                return !Equals(SelectedLicense, _initialSelectedLicense);
            }
        }

        public IDispatcherInformationService DispatchInfo { get; }

        public string TabHeader { get; }

        private bool _isBusyTab;
        public bool IsBusyTab
        {
            get
            {
                return _isBusyTab;
            }
            private set
            {
                if (_isBusyTab == value) return;
                _isBusyTab = value;
                OnPropertyChanged(() => IsBusyTab);
            }
        }
        public IManagedContactTabsContainerVM ContainerVM { get; }
        public bool IsSelfContact { get; }

        public ManageContactLicenseViewModel(IManagedContactTabsContainerVM container, IITOService ixnenix, IDispatcherInformationService dispatchInfo)
        {
            ContainerVM = container;
            _ixnenix = ixnenix;
            // True when the managed contact's ID equals the dispatcher's own user ID.
            IsSelfContact = container.IprsManagedContact.ID.Equals(dispatchInfo.DispatcherUserID);
            DispatchInfo = dispatchInfo;
            // The tab stays busy until Init finishes and ResetUI clears the flag.
            IsBusyTab = true;
            TabHeader = LocalizeMarkupExtension.Localize<string>("ManageContactLicenseTabHeader_Lbl", "", "");
            ApplyCommand = new DelegateCommand(ApplyCommandExec, () => !_applying);
            ResetCommand = new DelegateCommand(ResetUI);
            // Loading is started without being awaited, so construction returns at once; Init
            // handles its own failures.
            Init().RunInBackground();
        }

        /// <summary>
        /// async void because it is the command handler; exceptions from ApplyAsync are caught
        /// here, logged and shown to the user.
        /// </summary>
        private async void ApplyCommandExec()
        {
            try
            {
                await ApplyAsync();
                UserInteractionHelper.NotifyUser(LocalizeMarkupExtension.Localize<string>("ManageContactApplyLicenseSuccess_Msg", "", ""), LocalizeMarkupExtension.Localize<string>("ApplySuccess_Title", "", ""));
            }
            catch (Exception ex)
            {
                LoggerHelper.Error($"{ex.Message} failed to assign contact license in IXNENIX", nameof(ApplyCommandExec));
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("ManageContactApplyLicenseError_Msg", "", ""), LocalizeMarkupExtension.Localize<string>("ManageContactApplyError_Title", "", ""));
            }
        }

        private async Task ApplyAsync()
        {
            _applying = true;
            try
            {
                var result = await _ixnenix.UpdateSubscriberLicensePermissionAsync(ContainerVM.IxnenixManagedContact, SelectedLicense.Permission);
                // The service reports failure as non-empty text, which is wrapped in an exception
                // so that ApplyCommandExec shows the error message.
                if (!string.IsNullOrEmpty(result))
                {
                    throw new Exception($"trying to set new license for user {ContainerVM.IxnenixManagedContact.Name} failed, {result}");
                }
                // After success the applied license becomes both the contact's license and the new
                // baseline, so a reset no longer reverts it.
                _initialSelectedLicense = ContainerVM.IxnenixManagedContact.License = SelectedLicense;
                RaisePropertyChanged(nameof(IsResetBtnEnabled));
            }
            finally
            {
                // Runs on success and on failure; after a failure it puts the selection back to
                // the previous baseline.
                ResetUI();
                _applying = false;
            }
        }

        private async Task Init()
        {
            IsBusyTab = true;
            try
            {
                // Licenses load only when the container's data task returns true;
                // ConfigureAwait(false) lets the rest run off the UI thread, which is why ResetUI
                // marshals back.
                if (await ContainerVM.RetrieveDataTask.ConfigureAwait(false))
                    await RetrieveIxnenixDataAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // The same sequence is tried once more; only if this retry also throws is the
                // error logged, with the first exception's message, and the user told.
                try
                {
                    if (await ContainerVM.RetrieveDataTask.ConfigureAwait(false))
                        await RetrieveIxnenixDataAsync().ConfigureAwait(false);
                }
                catch
                {
                    LoggerHelper.Error($"{ex.Message} init error,  failed to load contact license from IXNENIX", nameof(Init));
                    UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("ManageContactLoadLicenseError_Msg", "", ""), LocalizeMarkupExtension.Localize<string>("ManageContactLoadError_Title", "", ""));
                }
            }
            finally
            {
                // Clears the busy flag whether loading succeeded, was skipped or failed.
                ResetUI();
            }


        }

        private async Task RetrieveIxnenixDataAsync()
        {
            try
            {
                var availableLicenses = await _ixnenix.GetLicenseTemplatesAsync();
                // With no templates the list and baseline stay as they were, null on a first load,
                // so ResetUI selects nothing.
                if (availableLicenses == null || !availableLicenses.Any()) return;
                AvailableLicenses = new ObservableCollection<IIxnenixLicenseViewModel>(availableLicenses);
                var licenseIdmatchExist = false;
                foreach (var n in AvailableLicenses)
                {
                    try
                    {
                        // Matching is by permission value; the first template with the contact's
                        // permission becomes the baseline.
                        if (n.Permission.Equals(ContainerVM.IxnenixManagedContact.License.Permission))
                        {
                            licenseIdmatchExist = true;
                            _initialSelectedLicense = n;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                // Example: templates with permissions P1 and P2 and a contact holding P3 give the
                // list P1, P2, Custom(P3), with Custom(P3) as the baseline, so the current license
                // can be selected.
                if (!licenseIdmatchExist)
                {
                    var newBackupNumberItem = new Proxies.ProxyServices.IXNENIX.Local.IxnenixLicenseViewModel("Custom", ContainerVM.IxnenixManagedContact.License.Permission);
                    AvailableLicenses.Add(newBackupNumberItem);
                    _initialSelectedLicense = newBackupNumberItem;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void ResetUI()
        {
            OnUiThreadAsync(() =>
            {
                // Both assignments raise property changes, so they run through OnUiThreadAsync on
                // the UI thread.
                SelectedLicense = _initialSelectedLicense;
                IsBusyTab = false;                
            });
        }
    }
}
