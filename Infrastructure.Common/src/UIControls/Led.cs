/*
 * Draws a circle 12 pixels wide whose fill follows IsActive. AffectsRender on the dependency
 * property makes every change to IsActive redraw it.
 */
using System.Windows;
using System.Windows.Media;

namespace Infrastructure.Common.UIControls;

/// <summary>
/// A round status light: green while <see cref="IsActive"/>, grey otherwise.
/// </summary>
public class Led : FrameworkElement
{
	public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register(
		nameof(IsActive), typeof(bool), typeof(Led), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

	public Led()
	{
		Width = 12;
		Height = 12;
	}

	public bool IsActive
	{
		get => (bool)GetValue(IsActiveProperty);
		set => SetValue(IsActiveProperty, value);
	}

	protected override void OnRender(DrawingContext drawingContext)
	{
		// The radius comes from the smaller side, so the circle still fits if layout gives a
		// non-square size. For example, 12 by 12 gives a radius of 6.
		var radius = System.Math.Min(ActualWidth, ActualHeight) / 2;
		drawingContext.DrawEllipse(IsActive ? Brushes.LimeGreen : Brushes.Gray, new Pen(Brushes.DimGray, 1),
			new Point(ActualWidth / 2, ActualHeight / 2), radius, radius);
	}
}
