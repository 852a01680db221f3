/*
 * Exposes the ribbon button defined in this control's resources so that the module can place the
 * button itself in a region. Every new DataContext is copied onto that button, because the button
 * does not sit in the control's content.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace BusinessModules.LoneWorker.Views
{
    public partial class LwAdminButtonView : UserControl
    {
        public RadRibbonButton LoneWorkerButton { get; }
        public LwAdminButtonView()
        {
            InitializeComponent();
            LoneWorkerButton = (RadRibbonButton)Resources["LwAdminButtonView"];
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            LoneWorkerButton.DataContext = args.NewValue;
        }

    }
}
