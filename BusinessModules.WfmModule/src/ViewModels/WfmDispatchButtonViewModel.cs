/*
 * Backs a button whose command opens the dispatch window, giving that window a fresh view model
 * built from this view model's proxy, data and dispatcher services. The window is held in a field
 * while it is open, and its Closed handler clears the field, so the next command after a close
 * builds a new window and view model.
 */
using BusinessModules.WfmModule.Services;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Prism.Commands;
using System.Windows.Input;

namespace BusinessModules.WfmModule.ViewModels;

public class WfmDispatchButtonViewModel : BaseViewModel
{
    private Views.WfmDispatchWindowView? _window;
    private readonly WfmDataProviderService _wfmData;
    private readonly IDispatcherInformationService _dispatchInfo;

    public IWfmProxyService WfmProxyService { get; }

    public ICommand OpenWindowCommand { get; }

    public WfmDispatchButtonViewModel(IWfmProxyService wfmProxy, WfmDataProviderService wfmData, IDispatcherInformationService dispatchInfo)
    {
        WfmProxyService = wfmProxy;
        _wfmData = wfmData;
        _dispatchInfo = dispatchInfo;
        OpenWindowCommand = new DelegateCommand(ShowWindow);
    }

    private void ShowWindow()
    {
        // The command reuses a window that is still open, and creates one only when none exists.
        if (_window == null)
        {
            _window = new Views.WfmDispatchWindowView
            {
                DataContext = new WfmDispatchWindowViewModel(WfmProxyService, _wfmData, _dispatchInfo),
                Owner = System.Windows.Application.Current.MainWindow
            };
        }

        // Just before the window closes, focus goes back to the main window unless it is
        // minimized; if there is no current application, nothing is focused.
        _window.PreviewClosed += (_, _) =>
        {
            var window = System.Windows.Application.Current?.MainWindow;
            if (window != null && window.WindowState != System.Windows.WindowState.Minimized)
            {
                window.Focus();
            }
        };

        _window.Closed += (_, _) => _window = null;
        _window.Show();
    }
}
