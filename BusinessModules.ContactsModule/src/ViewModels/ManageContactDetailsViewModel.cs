/*
 * Drives a tab for managing one contact: renaming its display name, changing its password and
 * sending it a version upgrade. Data comes from ContainerVM, which holds the IXNENIX and IPRS
 * copies of the contact and a RetrieveDataTask that loads them; can-execute checks made before
 * loading finishes wait on that task and re-raise CanExecuteChanged. Each rename is a start
 * command that copies the current value and enters edit and typing mode, then an end command that
 * leaves both, validates the value, sends it through the IITOService and updates the local copy
 * only on success.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Infrastructure.Common;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.UIControls.Windows;
using Infrastructure.Localization;
using Prism.Commands;
using Localize = Infrastructure.Localization.LocalizeMarkupExtension;

namespace BusinessModules.ContactsModule.ViewModels
{
    class ManageContactDetailsViewModel : BaseViewModel, IManagedCotnactTabVM
    {
        public DelegateCommand<object> Upgrade
        {
            get => mUpgrade;
            set
            {
                if (Equals(mUpgrade, value))
                {
                    return;
                }

                mUpgrade = value;
                OnPropertyChanged(nameof(Upgrade));
            }
        }

        public DelegateCommand RenameDisplayNameCommand
        {
            get => mRenameDisplayNameCommand;
            set
            {
                if (Equals(mRenameDisplayNameCommand, value))
                {
                    return;
                }

                mRenameDisplayNameCommand = value;
                OnPropertyChanged(nameof(RenameDisplayNameCommand));
            }
        }
        
        public DelegateCommand RenamePasswordCommand
        {
            get => mRenamePasswordCommand;
            set
            {
                if (Equals(mRenamePasswordCommand, value))
                {
                    return;
                }

                mRenamePasswordCommand = value;
                OnPropertyChanged(nameof(RenamePasswordCommand));
            }
        }

        public DelegateCommand EndRenameDisplayNameCommand { get; }

        public DelegateCommand EndRenamePasswordCommand { get; }

        public string NewDisplayName
        {
            get => mNewDisplayName;
            set
            {
                if (string.Equals(mNewDisplayName, value, StringComparison.Ordinal))
                {
                    return;
                }

                mNewDisplayName = value;
                OnPropertyChanged(nameof(NewDisplayName));
            }
        }

        public string NewPassword
        {
            get => mNewPassword;
            set
            {
                if (string.Equals(mNewPassword, value, StringComparison.Ordinal))
                {
                    return;
                }

                mNewPassword = value;
                OnPropertyChanged(nameof(NewPassword));
            }
        }

        public bool IsEditingDisplayName
        {
            get => misEditingDisplayName;
            set
            {
                if (misEditingDisplayName == value)
                {
                    return;
                }

                misEditingDisplayName = value;
                OnPropertyChanged(nameof(IsEditingDisplayName));
            }
        }
        
        public bool IsEditingPassword
        {
            get => misEditingPassword;
            set
            {
                if (misEditingPassword == value)
                {
                    return;
                }

                misEditingPassword = value;
                OnPropertyChanged(nameof(IsEditingPassword));
            }
        }

        public string TabHeader { get; }

        public IDispatcherInformationService DispatchInfo { get; }

        public IManagedContactTabsContainerVM ContainerVM { get; }

        public ManageContactDetailsViewModel(IManagedContactTabsContainerVM container, IPTXService ptxService,
           IITOService ixnenix, IDispatcherInformationService dispatchInfo)
        {
            ContainerVM = container;
            DispatchInfo = dispatchInfo;
            _ixnenix = ixnenix;
            _ptxService = ptxService;
            TabHeader = Localize.Localize<string>("ManageContactDetailsTabHeader_Lbl");

            Upgrade =
                new DelegateCommand<object>(UpgradeExec, UpgradeCanExe);

            RenameDisplayNameCommand =
                new DelegateCommand(RenameDisplayNameExec, RenameDisplayNameCanExec);

            RenamePasswordCommand =
                new DelegateCommand(RenamePasswordExec);

            // The end commands are enabled only while their matching edit flag is set.
            EndRenameDisplayNameCommand =
                new DelegateCommand(EndRenameDisplayNameExecAsync, () => IsEditingDisplayName);

            EndRenamePasswordCommand =
                new DelegateCommand(EndRenamePasswordExecAsync, () => IsEditingPassword);
        }

        #region private methods

        /// <summary>
        /// While the client version is unknown the command stays enabled and a background task
        /// waits for the data load to re-evaluate it; once a version is known the version check
        /// decides.
        /// </summary>
        private bool UpgradeCanExe(object b)
        {
            if (ContainerVM.IxnenixManagedContact?.ClientVersion == null)
            {
                RaiseAgainOnDataInitialized().RunInBackground();
                return true;
            }
            return IsSupportUpgradeVersion();
        }
        /// <summary>
        /// Parses the number after the last dot and allows the upgrade when it is at least 650: for
        /// "079.color.650" the substring ".650" is trimmed to "650", so true. With no dot the last
        /// three characters are parsed, which the Length &gt;= 3 check keeps in range. A missing,
        /// short or non-numeric version returns true.
        /// </summary>
        private bool IsSupportUpgradeVersion()
        {
            var clientVersion = ContainerVM.IxnenixManagedContact?.ClientVersion; //like "079.color.650"
            if (!string.IsNullOrEmpty(clientVersion) && clientVersion.Length >= 3)
            {
                var indexDot = clientVersion.LastIndexOf('.');
                if (indexDot == -1)
                {
                    indexDot = clientVersion.Length - 3;
                }

                if (int.TryParse(clientVersion.Substring(indexDot).TrimStart('.'), out int version))
                    return version >= 650;
            }
            return true;
        }
        /// <summary>
        /// Waits for the container's data load and raises CanExecuteChanged only if a client
        /// version arrived, so UpgradeCanExe runs again with real data.
        /// </summary>
        private async Task RaiseAgainOnDataInitialized()
        {
            await ContainerVM.RetrieveDataTask;
            if (ContainerVM.IxnenixManagedContact?.ClientVersion != null)
            {
                Upgrade.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Disabled until the IXNENIX contact is loaded; each check made while it is null starts a
        /// wait that re-raises CanExecuteChanged when loading succeeds.
        /// </summary>
        private bool RenameDisplayNameCanExec()
        {
            //IF it is o be sure to get the updated IXNENIX DATA
            if (ContainerVM.IxnenixManagedContact == null)
            {
                AwaitRetrieveDataTask();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Started without awaiting from the synchronous can-execute check; re-evaluation is
        /// requested only when RetrieveDataTask yields true, so a failed load leaves the command
        /// disabled.
        /// </summary>
        private async void AwaitRetrieveDataTask()
        {
            //If we used BeginDataInitialization and if RenameDisplayNameCommand initialized 
            //before this task then we need to get Evaluate the option to CanExecute again
            if (await ContainerVM.RetrieveDataTask.ConfigureAwait(false))
            {
                RenameDisplayNameCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Edit mode starts only when the contact has a non-empty password, which also seeds the
        /// edit box; otherwise the command does nothing.
        /// </summary>
        private void RenamePasswordExec()
        {
            if (!string.IsNullOrEmpty(ContainerVM.IxnenixManagedContact?.Password))
            {
                NewPassword = ContainerVM.IxnenixManagedContact.Password;
                IsEditingPassword = true;
                UIElements.IsInTypingMode = true;
            }
        }

        /// <summary>
        /// Leaves edit mode first, then acts only on a non-empty password that differs from the
        /// stored one.
        /// </summary>
        private async void EndRenamePasswordExecAsync()
        {
            IsEditingPassword = false;
            UIElements.IsInTypingMode = false;

            if (!string.IsNullOrEmpty(NewPassword) && NewPassword != ContainerVM.IxnenixManagedContact.Password)
            {
                try
                {
                    // A password containing any whitespace is rejected with a message and never
                    // sent.
                    if (NewPassword.Any(char.IsWhiteSpace) == false)
                    {
                        // A non-empty returned string means the service refused; it is turned into
                        // an exception so the catch below logs it and shows one error. The local
                        // Password changes only after an empty result.
                        string error = await _ixnenix.UpdateSubscriberPasswordAsync(ContainerVM.IxnenixManagedContact, NewPassword);
                        if (!string.IsNullOrEmpty(error))
                            throw new Exception("trying to set new password for user " + ContainerVM.IxnenixManagedContact.Name + " failed, " + error);
                        ContainerVM.IxnenixManagedContact.Password = NewPassword;
                    }
                    else
                    {
                        UserInteractionHelper.ShowInfoMessageAsync(Localize.Localize<string>("ManageContactInvalidPasswordError_Msg"),
                             Localize.Localize<string>("ManageContactRenamePasswordError_Title"), UserMessageOption.Error);
                    }
                }
                catch (Exception e)
                {
                    LoggerHelper.Error(e.Message + " failed to update password (rename it) in IXNENIX", nameof(EndRenamePasswordExecAsync));
                    string localized = Localize.Localize<string>("ManageContactUpdatePasswordError_Msg");
                    // When the failure text contains this minimum-length phrase, a second
                    // localized sentence about password strength is appended to the message.
                    if (e.Message.Contains("Password must be at least 8 letters"))
                    {
                        localized += ".\n" + Localize.Localize<string>("ManageContactUpdateNotStrongPasswordError_Msg") + ".";
                    }
                    UserInteractionHelper.ShowInfoMessageAsync(localized, Localize.Localize<string>("ManageContactRenamePasswordError_Title"), UserMessageOption.Error);
                }
            }
        }

        /// <summary>
        /// There is no null check here because RenameDisplayNameCanExec keeps the command disabled
        /// until the IXNENIX contact is loaded.
        /// </summary>
        private void RenameDisplayNameExec()
        {
            NewDisplayName = ContainerVM.IxnenixManagedContact.Name;
            IsEditingDisplayName = true;
            UIElements.IsInTypingMode = true;
        }

        /// <summary>
        /// Follows the password flow: leave edit mode, skip empty or unchanged names, check
        /// DISPLAY_NAME_PATTERN, send through the service and treat a non-empty result as failure,
        /// which is logged and shown as one generic error.
        /// </summary>
        private async void EndRenameDisplayNameExecAsync()
        {
            IsEditingDisplayName = false;
            UIElements.IsInTypingMode = false;

            if (!string.IsNullOrEmpty(NewDisplayName) && NewDisplayName != ContainerVM.IxnenixManagedContact.Name)
            {
                try
                {
                    if (Regex.IsMatch(NewDisplayName, DISPLAY_NAME_PATTERN))
                    {
                        string error = await _ixnenix.UpdateSubscriberNameAsync(ContainerVM.IxnenixManagedContact, NewDisplayName);
                        if (!string.IsNullOrEmpty(error))
                            throw new Exception("trying to set new display name \'" + NewDisplayName + "\' for user " + ContainerVM.IxnenixManagedContact.Name + " failed, " + error);
                        // Both the IXNENIX and IPRS copies of the contact get the new name so the two
                        // stay in step.
                        ContainerVM.IxnenixManagedContact.Name = ContainerVM.IprsManagedContact.Name = NewDisplayName;
                    }
                    else
                    {
                        UserInteractionHelper.ShowInfoMessageAsync(Localize.Localize<string>("ManageContactInvalidDisplayNameError_Msg"),
                            Localize.Localize<string>("ManageContactRenameDisplayNameError_Title"), UserMessageOption.Error);
                    }
                }
                catch (Exception e)
                {
                    LoggerHelper.Error(e.Message + " failed to update name (rename it) in IXNENIX", nameof(EndRenameDisplayNameExecAsync));
                    UserInteractionHelper.ShowInfoMessageAsync(Localize.Localize<string>("ManageContactUpdateDisplayNameError_Msg"),
                         Localize.Localize<string>("ManageContactRenameDisplayNameError_Title"), UserMessageOption.Error);
                }
            }
        }

        /// <summary>
        /// Runs only when the command parameter is a UserControl, used to find the owner window of
        /// the modal VersionWindow. The client type falls back to Unknown without an IXNENIX
        /// contact and is forced to IOS for an iOS contact. After the dialog the upgrade is sent
        /// only for a valid path, and counts as regular only for an Android contact with a
        /// non-negative version code.
        /// </summary>
        private void UpgradeExec(object control)
        {
            if (control is UserControl vcMessage)
            {
                var parentWin = Window.GetWindow(vcMessage);
                var clientType = ContainerVM.IxnenixManagedContact?.ClientType ?? ClientType.Unknown;
                if (ContainerVM.IxnenixManagedContact?.OsType == OsType.Ios
                    && clientType != ClientType.IOS)
                {
                    clientType = ClientType.IOS;
                }
                var versionWindow = new VersionWindow(clientType, ContainerVM.IxnenixManagedContact == null) { Owner = parentWin };

                versionWindow.ShowDialog();
                if (versionWindow.IsValidPath)
                {
                    var isRegularUpgrade = ContainerVM.IxnenixManagedContact?.IsAndroid == true && versionWindow.VersionCodeToUpgrade >= 0;
                    _ptxService.SendUpgradeVersion(ContainerVM.IprsManagedContact.ID, versionWindow.Version, versionWindow.VersionCodeToUpgrade,
                        isRegularUpgrade, versionWindow.Path);
                }
            }
        }

        #endregion private methods

        #region fields

        /// <summary>
        /// Requires at least one character and rejects backslash, slash, colon, asterisk, question
        /// mark, double quote, angle brackets and pipe anywhere in the name.
        /// </summary>
        private const string DISPLAY_NAME_PATTERN = "^[^\\\\/:*?\"<>|]+$";
        readonly IPTXService _ptxService;
        readonly IITOService _ixnenix;
        private DelegateCommand<object> mUpgrade;
        private DelegateCommand mRenameDisplayNameCommand;
        private DelegateCommand mRenamePasswordCommand;
        private string mNewDisplayName;
        private string mNewPassword;
        private bool misEditingDisplayName;
        private bool misEditingPassword;

        #endregion fields
    }
}
