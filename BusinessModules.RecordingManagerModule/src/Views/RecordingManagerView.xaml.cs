/*
 * Exposes a ribbon button declared in the view's resources and keeps its DataContext matched to
 * the view's, since a resource object sits outside the visual tree and does not inherit it.
 */
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace BusinessModules.RecordingManagerModule.Views
{
    /// <summary>
    /// Interaction logic for RecordingManagerView.xaml
    /// </summary>
    public partial class RecordingManagerView : UserControl
    {
        public RecordingManagerView()
        {
            InitializeComponent();

            RadRibbonButton = (RadRibbonButton)this.Resources[nameof(RadRibbonButton)];
            this.DataContextChanged += OnDataContextChanged;
        }
        private void OnDataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs args)
        {
            RadRibbonButton.DataContext = args.NewValue;
        }
        public RadRibbonButton RadRibbonButton { get; }
    }
}
