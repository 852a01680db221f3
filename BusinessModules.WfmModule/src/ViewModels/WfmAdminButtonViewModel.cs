/*
 * Exposes a command that shows the admin window view with its view model through
 * UserInteractionHelper. The injected proxy service is only stored and exposed.
 */
using Infrastructure.Common;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Prism.Commands;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BusinessModules.WfmModule.ViewModels
{
    public class WfmAdminButtonViewModel : BaseViewModel
    {
        public IWfmProxyService WfmProxyService { get; }
        public ICommand OpenWindowCommand { get; }
        public WfmAdminButtonViewModel(IWfmProxyService wfmProxy)
        {
            this.WfmProxyService = wfmProxy;

            // Built with no can-execute check, so the command can always run.
            OpenWindowCommand = new DelegateCommand(this.ShowWindow);
        }

        void ShowWindow()
        {
            UserInteractionHelper.ShowModelWindow<BusinessModules.WfmModule.Views.WfmAdminWindowView, WfmAdminWindowViewModel>();
        }
    }
}
