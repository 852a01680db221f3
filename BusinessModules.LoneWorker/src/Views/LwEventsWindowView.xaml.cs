/*
 * Code-behind for the events window; it only loads its XAML.
 */
using Telerik.Windows.Controls;

namespace BusinessModules.LoneWorker.Views;

public partial class LwEventsWindowView : RadWindow
{
    public LwEventsWindowView()
    {
        InitializeComponent();
    }
}
