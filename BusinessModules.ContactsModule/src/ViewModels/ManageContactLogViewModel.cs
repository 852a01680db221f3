/*
 * Lets the user send logging settings, a level, a timeout and a set of log subjects, to the
 * managed contact through _iprs. The subject set is a flags value kept on the dispatcher
 * information service, not in this view model. Checkboxes add or remove single subjects, and two
 * commands select or clear all of them; each change refreshes both commands' can-execute state.
 * Apply refuses an empty set, otherwise sends the settings and tells the user whether the call
 * reported success.
 */
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using IprsHandler;
using Prism.Commands;
using System.Windows.Controls;
using System.Windows.Input;

namespace BusinessModules.ContactsModule.ViewModels
{
    internal class ManageContactLogViewModel : BaseViewModel, IManagedCotnactTabVM
    {
        readonly IPTXService _iprs;
        public IDispatcherInformationService DispatchInfo { get; }
        private LogLevel _logLevel;
        /// <summary>
        /// Timeout sent with the settings, 60 by default.
        /// </summary>
        private int _logTimeout = 60;
        public ManageContactLogViewModel(IManagedContactTabsContainerVM container, IPTXService iprs, IDispatcherInformationService dispatchInfo)
        {
            _iprs = iprs;
            ContainerVM = container;
            TabHeader = LocalizeMarkupExtension.Localize<string>("ManageContactLogTabHeader_Lbl", "", "");
            DispatchInfo = dispatchInfo;
            ApplyCommand = new DelegateCommand(ExecuteApply);
            SubjectMaskChangedCommand = new DelegateCommand<object>(SubjectMaskChangedCommandExec);

            SelectAllLogSubjectsCommand = new DelegateCommand(
                () =>
                {
                    // OR with All turns on every subject; the command is disabled once the mask
                    // already equals All.
                    DispatchInfo.SubjectMask |= LogSubject.All;
                    UpdateSelectAndUnselectAllCanExecCommands();
                }
                , () => DispatchInfo.SubjectMask != LogSubject.All);

            UnselectAllLogSubjectsCommand = new DelegateCommand(
                () =>
                {
                    DispatchInfo.SubjectMask = LogSubject.None;
                    UpdateSelectAndUnselectAllCanExecCommands();
                },
                () => DispatchInfo.SubjectMask != LogSubject.None);
        }

        /// <summary>
        /// Expects the checkbox itself as the parameter, with its LogSubject flag as Content; any
        /// other parameter is ignored.
        /// </summary>
        private void SubjectMaskChangedCommandExec(object cb)
        {
            if (cb is CheckBox chb)
            {
                if (chb.Content is LogSubject kind)
                {
                    // Checked adds the flag with OR; otherwise XOR flips it, which clears it when
                    // it was set, e.g. a mask A|B with B unchecked leaves A.
                    if (chb.IsChecked == true)
                    {
                        DispatchInfo.SubjectMask |= kind;
                    }
                    else
                        DispatchInfo.SubjectMask ^= kind;
                    // Any change can enable or disable Select all and Unselect all, so both
                    // re-query their can-execute.
                    UpdateSelectAndUnselectAllCanExecCommands();
                }
            }
        }

        private void UpdateSelectAndUnselectAllCanExecCommands()
        {
            SelectAllLogSubjectsCommand.RaiseCanExecuteChanged();
            UnselectAllLogSubjectsCommand.RaiseCanExecuteChanged();
        }

        private void ExecuteApply()
        {
            // A zero mask means no subject is chosen, so the user is told and nothing is sent.
            if (DispatchInfo.SubjectMask == 0)
            {
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("ManageContactApplyLogSubjectMaskEmptyError_Msg", "", ""), LocalizeMarkupExtension.Localize<string>("ManageContactApplyError_Title", "", ""));
                return;
            }
            // The boolean result of the send alone decides whether success or error is shown;
            // LogTimeout is narrowed to ushort for the call.
            if (_iprs.SendLogSettingsToTargetContact(ContainerVM.IprsManagedContact.ID, (ushort)LogTimeout, LogLevel, DispatchInfo.SubjectMask))
            {
                UserInteractionHelper.NotifyUser(LocalizeMarkupExtension.Localize<string>("ManageContactApplyLogSuccess_Msg", "", ""), LocalizeMarkupExtension.Localize<string>("ApplySuccess_Title", "", ""));
            }
            else
            {
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("ManageContactApplyLogError_Msg", "", ""), LocalizeMarkupExtension.Localize<string>("ManageContactApplyError_Title", "", ""));
            }
        }

        public ICommand ApplyCommand { get; }

        public DelegateCommand SelectAllLogSubjectsCommand { get; }
        public DelegateCommand UnselectAllLogSubjectsCommand { get; }
        public DelegateCommand<object> SubjectMaskChangedCommand { get; }
        public LogLevel LogLevel
        {
            get
            {
                return _logLevel;
            }
            set
            {
                if (_logLevel == value) return;
                _logLevel = value;
                OnPropertyChanged(() => LogLevel);
            }
        }

        public int LogTimeout
        {
            get
            {
                return _logTimeout;
            }
            set
            {
                if (_logTimeout == value) return;
                _logTimeout = value;
                OnPropertyChanged(() => LogTimeout);
            }
        }

        public string TabHeader { get; }
        public IManagedContactTabsContainerVM ContainerVM { get; }
    }
}
