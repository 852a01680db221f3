using System.Windows;
using System.Windows.Controls;

namespace BusinessModules.WfmModule.Views
{
    public partial class WfmReportsButtonView : UserControl
    {
        public WfmReportsButtonView()
        {
            InitializeComponent();
            // The button lives in Resources, not the visual tree, so it cannot inherit
            // DataContext. The lookup must follow InitializeComponent, which creates the resource.
            WfmReportsButton = (Telerik.Windows.Controls.RadRibbonButton)Resources["WfmReportsButton"];
            DataContextChanged += OnDataContextChanged;
        }
        /// <summary>
        /// DataContext change event handler.
        /// </summary>
        /// <param name="sender"> The sender. </param>
        /// <param name="args"> The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data. </param>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            // Pushes the view's data context onto the detached button so its Command and IsEnabled
            // bindings resolve; a null context leaves both bindings unresolved.
            WfmReportsButton.DataContext = args.NewValue;
        }
        /// <summary>
        /// Gets the WfmReports button.
        /// </summary>
        /// <value>The WfmReports button.</value>
        public Telerik.Windows.Controls.RadRibbonButton WfmReportsButton { get; }
    }
}
