/*
 * Opens one lone-worker events window from a command. The window is owned by the application's
 * main window and gets a new events view model as its data context. On close, that view model is
 * disposed and the reference is cleared, so the next command builds a new window.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Prism.Commands;
using DelegateCommand = Prism.Commands.DelegateCommand;
using BusinessModules.LoneWorker.Views;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Navigation;

namespace BusinessModules.LoneWorker.ViewModels;

public class LwEventsButtonViewModel  : BaseViewModel
{
    private LwEventsWindowView _window = null!;

    public ILwProxyService LwProxyService { get; }
    public ICommand        OpenWindowCommand { get; }

    public LwEventsButtonViewModel(ILwProxyService lwProxy)
    {
        LwProxyService = lwProxy;
        OpenWindowCommand = new DelegateCommand(ShowWindow);
    }

    private void ShowWindow()
    {
        // The ??= reuses the current window while the field holds one; a new window and view model
        // are created only after OnWindowOnClosed has reset the field.
        _window ??= new LwEventsWindowView
        {
            Owner = Application.Current.MainWindow,
            DataContext = new LwEventsWindowViewModel(LwProxyService),
        };

        _window.PreviewClosed += OnWindowOnPreviewClosed;
        _window.Closed += OnWindowOnClosed;
        _window.Show();
    }

    private void OnWindowOnClosed(object? o, WindowClosedEventArgs windowClosedEventArgs)
    {
        (_window?.DataContext as IDisposable)?.Dispose();
        // Resetting the field makes the next ShowWindow build a fresh window instead of reusing a
        // closed one.
        _window = null!;
    }

    /// <summary>
    /// As the events window starts closing, focus goes back to the main window, unless that window
    /// is minimized.
    /// </summary>
    private void OnWindowOnPreviewClosed(object? o, WindowPreviewClosedEventArgs windowPreviewClosedEventArgs)
    {
        var main = Application.Current?.MainWindow;
        if (main!= null && main.WindowState != WindowState.Minimized)
        {
            main.Focus();
        }
    }
}
