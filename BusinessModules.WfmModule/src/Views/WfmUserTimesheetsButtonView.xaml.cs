using System.Windows;
using Telerik.Windows.Controls;

namespace BusinessModules.WfmModule.Views
{
    /// <summary>
    /// Interaction logic for WfmUserTimesheetsButtonView.xaml
    /// </summary>
    public partial class WfmUserTimesheetsButtonView
    {
        public WfmUserTimesheetsButtonView()
        {
            InitializeComponent();
            // The button comes from resources so the module can put it into a ribbon region by
            // itself. It does not inherit this view's DataContext.
            WfmUserTimesheetsButton = (RadRibbonButton)this.Resources["UserTimeSheetButton"];
            // Subscribed after the button is assigned, so the handler always has a button to
            // update.
            this.DataContextChanged += OnDataContextChanged; 
        }

        public RadRibbonButton WfmUserTimesheetsButton { get; }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            // Ensure that we stay in sync with our parent view
            WfmUserTimesheetsButton.DataContext = args.NewValue;
        }
    }
}
