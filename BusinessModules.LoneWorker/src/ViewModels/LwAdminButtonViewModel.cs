/*
 * Backs the lone-worker admin ribbon button. It exposes the injected proxy service for binding,
 * and its command opens LwAdminWindowView with an LwAdminWindowViewModel through
 * UserInteractionHelper.ShowModelWindow.
 */
using System.Windows.Input;
using BusinessModules.LoneWorker.Views;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Helpers;
using Prism.Commands;

namespace BusinessModules.LoneWorker.ViewModels
{
    public class LwAdminButtonViewModel : BaseViewModel
    {
        public ILwProxyService LwProxyService { get; }
        public ICommand OpenWindowCommand { get; }

        public LwAdminButtonViewModel(ILwProxyService lwProxy)
        {
            LwProxyService = lwProxy;
            // Built without a can-execute check, so the command is always enabled.
            OpenWindowCommand = new DelegateCommand(ShowWindow);
        }


        private void ShowWindow()
        {
            UserInteractionHelper.ShowModelWindow<LwAdminWindowView, LwAdminWindowViewModel>();
        }
    }

    /// <summary>
    /// Has no state of its own beyond BaseViewModel.
    /// </summary>
    public class LwAdminWindowViewModel : BaseViewModel
    {
        public LwAdminWindowViewModel()
        {
        }
    }
}
