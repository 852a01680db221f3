/*
 * Exposes one command that opens the user timesheets window through
 * UserInteractionHelper.ShowModelWindow. It hands that window the proxy and data services this
 * view model received at construction.
 */
using Infrastructure.Common.Interfaces.Services;
using System.Windows;
using Prism.Commands;
using System.Windows.Input;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.WFM;
using BusinessModules.WfmModule.Services;
using BusinessModules.WfmModule.Views;
using Infrastructure.Common;

namespace BusinessModules.WfmModule.ViewModels
{
    public class WfmUserTimesheetsButtonViewModel : BaseViewModel
    {
        private readonly IWfmProxyService _wfmProxy;
        private readonly WfmDataProviderService _wfmData;

        public ICommand OpenWindowCommand { get; }

        public WfmUserTimesheetsButtonViewModel(IWfmProxyService wfmProxy, WfmDataProviderService pv)
        {
            _wfmProxy = wfmProxy;
            _wfmData=pv;
            // The command is built without a canExecute delegate, so Prism treats it as always
            // executable and each invocation calls ShowWindow.
            OpenWindowCommand = new DelegateCommand(ShowWindow);
        }

        private void ShowWindow()
        {
            UserInteractionHelper.ShowModelWindow<WfmUserTimesheetsView, WfmUserTimesheetsViewModel>(_wfmProxy, _wfmData);
        }
    }
}
