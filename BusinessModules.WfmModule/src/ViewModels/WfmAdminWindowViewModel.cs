/*
 * View model for the admin window, with no state or behaviour.
 */
using Infrastructure.Common;

namespace BusinessModules.WfmModule.ViewModels
{
    public class WfmAdminWindowViewModel : BaseViewModel
    {
        public WfmAdminWindowViewModel()
        {
        }
    }
}
