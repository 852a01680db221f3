/*
 * Exposes a ribbon button kept in this control's resources, and passes each new DataContext of the
 * control on to that button.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace BusinessModules.WfmModule.Views
{
	public partial class WfmAdminButtonView : UserControl
	{
		public RadRibbonButton WfmAdminButton { get; }

		public WfmAdminButtonView()
		{
			InitializeComponent();
			
			// This lookup must follow InitializeComponent, which loads the resources; if the
			// resource is of another type, the cast throws.
			WfmAdminButton = (RadRibbonButton)Resources[nameof(WfmAdminButton)];
			DataContextChanged += OnDataContextChanged;
		}

		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs args)
		{
			WfmAdminButton.DataContext = args.NewValue;
		}
	}
}
