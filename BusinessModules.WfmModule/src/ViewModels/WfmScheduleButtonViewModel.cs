/*
 * Backs a button whose command opens the schedule window without blocking. The window's view model
 * gets the injected proxy and data-provider services. On closing, focus returns to the main window
 * unless it is minimized.
 */
using BusinessModules.WfmModule.Services;
using BusinessModules.WfmModule.Views;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Prism.Commands;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BusinessModules.WfmModule.ViewModels;

public class WfmScheduleButtonViewModel : BaseViewModel
{
    private WfmScheduleWindowView? _window;
    private readonly WfmDataProviderService _wfmData;

    public IWfmProxyService WfmProxyService { get; }
    public ICommand OpenWindowCommand { get; }

    public WfmScheduleButtonViewModel(IWfmProxyService wfmProxy, WfmDataProviderService wfmData)
    {
        WfmProxyService = wfmProxy;
        _wfmData = wfmData;
        OpenWindowCommand = new DelegateCommand(ShowWindow);
    }

    private void ShowWindow()
    {
        // Reuses the window while it is still open; Owner keeps it above the main window and
        // closes it along with it.
        _window ??= new WfmScheduleWindowView
        {
            DataContext = new WfmScheduleWindowViewModel(WfmProxyService, _wfmData),
            Owner = Application.Current.MainWindow
        };

        _window.PreviewClosed += (_, _) =>
        {
            var mainWindow = Application.Current?.MainWindow;

            if (mainWindow is not null and { WindowState: not WindowState.Minimized })
            {
                mainWindow.Focus();
            }
        };

        // Clearing the field makes the next command build a new window, because a closed WPF
        // window cannot be shown again.
        _window.Closed += (_, _) => _window = null;
        _window.Show();
    }
}
