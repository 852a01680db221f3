using System.Windows;
using System.Windows.Controls;

namespace BusinessModules.WfmModule.Views
{
    public partial class WfmScheduleButtonView : UserControl
    {
        public WfmScheduleButtonView()
        {
            InitializeComponent();
            // The button is a resource outside the visual tree and inherits no DataContext. It
            // exists only after InitializeComponent, so the lookup must come after it.
            WfmScheduleButton = (Telerik.Windows.Controls.RadRibbonButton)Resources["WfmScheduleButton"];
            DataContextChanged += OnDataContextChanged;
        }
        /// <summary>
        /// DataContext change event handler.
        /// </summary>
        /// <param name="sender"> The sender. </param>
        /// <param name="args"> The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data. </param>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            // Forwards each new context, including null, to the button so WfmScheduleCommand and
            // WfmScheduleButtonIsEnabled bind against the current view model.
            WfmScheduleButton.DataContext = args.NewValue;
        }
        /// <summary>
        /// Gets the WfmSchedule button.
        /// </summary>
        /// <value>The WfmSchedule button.</value>
        public Telerik.Windows.Controls.RadRibbonButton WfmScheduleButton { get; }
    }
}
