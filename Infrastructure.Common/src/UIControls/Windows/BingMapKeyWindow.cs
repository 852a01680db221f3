using System.Windows;
using System.Windows.Controls;
using Infrastructure.Localization;

namespace Infrastructure.Common.UIControls.Windows;

/// <summary>
/// Asks for the Bing maps key. <see cref="Key"/> holds the text entered when closed with OK, else the key it was opened with.
/// </summary>
public class BingMapKeyWindow : Window
{
	private readonly TextBox _keyBox;

	public BingMapKeyWindow(string key)
	{
		Key = key;
		Title = LocalizedResource.EnterBingKey_Title;
		SizeToContent = SizeToContent.WidthAndHeight;
		ResizeMode = ResizeMode.NoResize;
		WindowStartupLocation = WindowStartupLocation.CenterOwner;

		_keyBox = new TextBox { Text = key, Width = 320, Margin = new Thickness(8) };
		var ok = new Button { Content = LocalizedResource.Ok_Lbl, IsDefault = true, MinWidth = 80, Margin = new Thickness(8), HorizontalAlignment = HorizontalAlignment.Right };
		ok.Click += (s, e) =>
		{
			Key = _keyBox.Text?.Trim();
			DialogResult = true;
		};
		var panel = new StackPanel();
		panel.Children.Add(_keyBox);
		panel.Children.Add(ok);
		Content = panel;
	}

	public string Key { get; private set; }
}
