using Telerik.Windows.Controls;

namespace BusinessModules.LoneWorker.Views
{
    /// <summary>
    /// Interaction logic for LwAdminWindowView.xaml
    /// </summary>
    public partial class LwAdminWindowView : RadWindow
    {
        /// <summary>
        /// Tabbed window with the profile tab and the profile assignment tab, both declared in
        /// XAML.
        /// </summary>
        public LwAdminWindowView()
        {
            InitializeComponent();
        }
    }
}
