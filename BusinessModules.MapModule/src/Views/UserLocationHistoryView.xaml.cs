using Telerik.Windows.Controls;

namespace BusinessModules.MapModule.Views
{
    /// <summary>
    /// The location-history report window: one row per archived position of the chosen users.
    /// </summary>
    public partial class UserLocationHistoryView : RadWindow
    {
        public UserLocationHistoryView()
        {
            InitializeComponent();
        }
    }
}
