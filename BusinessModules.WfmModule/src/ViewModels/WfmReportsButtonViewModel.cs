/*
 * Exposes a command that opens the events-history view with its view model through
 * UserInteractionHelper, handing over the proxy service received by the constructor.
 */
using Infrastructure.Common;
using Prism.Commands;
using System.Windows.Input;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Helpers;
using BusinessModules.WfmModule.Views;

namespace BusinessModules.WfmModule.ViewModels;

public class WfmReportsButtonViewModel : BaseViewModel
{
    public IWfmProxyService WfmProxyService { get; }
    public ICommand OpenWindowCommand { get; }

    public WfmReportsButtonViewModel(IWfmProxyService wfmProxy)
    {
        WfmProxyService = wfmProxy;
        OpenWindowCommand = new DelegateCommand(ShowWindow);
    }

    private void ShowWindow()
    {
        // The view and view model types are passed as generic arguments; the proxy service is the
        // only runtime argument.
        UserInteractionHelper.ShowModelWindow<WfmEventsHistoryView, WfmEventsHistoryViewModel>(WfmProxyService);
    }
}
