/*
 * Exposes the dispatch ribbon button held in this control's resources, and forwards the control's
 * DataContext to it so that both share one binding source.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace BusinessModules.WfmModule.Views
{
	public partial class WfmDispatchButtonView : UserControl
	{
		public RadRibbonButton WfmDispatchButton { get; }

		public WfmDispatchButtonView()
		{
			InitializeComponent();

            WfmDispatchButton = (RadRibbonButton)Resources[nameof(WfmDispatchButton)];
            DataContextChanged += OnDataContextChanged;
		}

		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs args)
		{
			// Also runs when the context changes to null, so the button never keeps the old
			// context.
			WfmDispatchButton.DataContext = args.NewValue;
		}
	}
}
