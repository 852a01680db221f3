/*
 * Builds the countdown layout in code and drives it with a one-second DispatcherTimer that starts
 * on Loaded. Each tick lowers the shown count, and the window closes itself through DialogResult
 * at zero.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Infrastructure.Localization;

namespace Infrastructure.Common.UIControls.Windows;

/// <summary>
/// Counts down the given seconds before a new SOS goes out. Closes with DialogResult true when the count reaches 0;
/// Cancel (or closing the window) leaves it false/null.
/// </summary>
public class CountdownWindow : Window
{
	private readonly DispatcherTimer _timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
	private readonly TextBlock _secondsText;
	private int _secondsLeft;

	public CountdownWindow(int seconds)
	{
		_secondsLeft = seconds;
		Title = LocalizedResource.NewSosState_Lbl;
		SizeToContent = SizeToContent.WidthAndHeight;
		ResizeMode = ResizeMode.NoResize;
		WindowStartupLocation = WindowStartupLocation.CenterOwner;

		_secondsText = new TextBlock { Text = _secondsLeft.ToString(), FontSize = 32, Margin = new Thickness(16), HorizontalAlignment = HorizontalAlignment.Center };
		var cancel = new Button { Content = LocalizedResource.CancelSosEvent_Lbl, IsCancel = true, MinWidth = 80, Margin = new Thickness(8), HorizontalAlignment = HorizontalAlignment.Center };
		cancel.Click += (s, e) => DialogResult = false;
		var panel = new StackPanel();
		panel.Children.Add(new TextBlock { Text = LocalizedResource.CountdownTime_Lbl, Margin = new Thickness(8, 8, 8, 0) });
		panel.Children.Add(_secondsText);
		panel.Children.Add(cancel);
		Content = panel;

		_timer.Tick += (s, e) =>
		{
			// The pre-decrement shows the new value. Starting from 3, the ticks show 2, 1 and 0,
			// and the window closes on the tick that shows 0.
			_secondsText.Text = (--_secondsLeft).ToString();
			if (_secondsLeft <= 0)
			{
				_timer.Stop();
				DialogResult = true;
			}
		};
		Loaded += (s, e) =>
		{
			// A start value of zero or below closes the window at once as true, before any tick
			// runs.
			if (_secondsLeft <= 0)
				DialogResult = true;
			else
				_timer.Start();
		};
		// Stops the timer when Cancel or the close button ends the window, so no later tick sets
		// DialogResult on a closed window.
		Closed += (s, e) => _timer.Stop();
	}
}
