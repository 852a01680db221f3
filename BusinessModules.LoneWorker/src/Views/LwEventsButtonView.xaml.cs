/*
 * Exposes the ribbon button kept in the control's resources and copies the control's data context
 * onto it whenever that changes, since a resource isn't in the visual tree and doesn't inherit it.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace BusinessModules.LoneWorker.Views;

public partial class LwEventsButtonView : UserControl
{
    public LwEventsButtonView()
    {
        InitializeComponent();
        LwEventsButton = (RadRibbonButton)Resources["LwEventsButton"];
        DataContextChanged += OnDataContextChanged; // bind context manually
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs args)
    {
        LwEventsButton.DataContext = args.NewValue;
    }

    public RadRibbonButton LwEventsButton { get; }
}
