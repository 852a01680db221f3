using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Infrastructure.Common.UIControls;

/// <summary>
/// A map marker for a clicked point: a dot with the address of its DataContext (a GeoReverseResponse) beside it.
/// </summary>
public class CurrentLocation : ContentControl
{
	public CurrentLocation()
	{
		var address = new TextBlock { Margin = new Thickness(4, 0, 0, 0), MaxWidth = 240, TextWrapping = TextWrapping.Wrap, Background = Brushes.White };
		address.SetBinding(TextBlock.TextProperty, new Binding("DisplayName"));
		var panel = new StackPanel { Orientation = Orientation.Horizontal };
		panel.Children.Add(new Led { IsActive = true });
		panel.Children.Add(address);
		Content = panel;
	}
}
