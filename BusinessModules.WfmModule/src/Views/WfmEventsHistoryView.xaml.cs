/*
 * Code-behind for a Telerik RadWindow that does nothing beyond loading its XAML-defined content in
 * the constructor.
 */
using Telerik.Windows.Controls;

namespace BusinessModules.WfmModule.Views
{
    /// <summary>
    /// Interaction logic for WfmEventsHistoryView.xaml
    /// </summary>
    public partial class WfmEventsHistoryView : RadWindow
    {
        public WfmEventsHistoryView()
        {
            InitializeComponent();
        }
    }
}
