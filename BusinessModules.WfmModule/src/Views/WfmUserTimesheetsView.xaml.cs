/*
 * Code-behind for the timesheet view that draws each shift as a row of colored bars and shows a
 * tooltip popup when a bar is clicked. When a StackPanel loads, its children are rebuilt from its
 * DataContext, with one Grid per Segment sized and colored from that segment. Segments with
 * tooltip text get a MouseDown handler. One shared Popup and one DispatcherTimer serve every
 * segment, so a new tooltip replaces the previous one and restarts a three-second auto-close.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using BusinessModules.WfmModule.ViewModels;
using Telerik.Windows.Controls;

namespace BusinessModules.WfmModule.Views
{
    public partial class WfmUserTimesheetsView
    {
        private readonly Popup _popup = new Popup();
        private readonly DispatcherTimer _timer = new DispatcherTimer();

        public WfmUserTimesheetsView()
        {
            InitializeComponent();
        }

        private void RadExpander_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var radExpander = (RadExpander)sender;
            // Expands the expander whenever it becomes visible and collapses it when it is hidden.
            radExpander.IsExpanded = radExpander.IsVisible;
        }

        private void TimesheetShifts_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is StackPanel stackPanel && stackPanel.DataContext is List<Segment> segments)
            {
                // Clearing first keeps a repeated Loaded event from adding the same segments
                // twice.
                stackPanel.Children.Clear();
                foreach (var segment in segments)
                {
                    var grid = CreateSegmentGrid(segment);
                    AddTooltipToGrid(grid, segment);
                    stackPanel.Children.Add(grid);
                }
            }
        }

        private Grid CreateSegmentGrid(Segment segment)
        {
            return new Grid
            {
                Width = segment.Width,
                Background = segment.Color,
                DataContext = segment
            };
        }

        private void AddTooltipToGrid(Grid grid, Segment segment)
        {
            if (segment.ToolTip != null)
            {
                // Only segments with tooltip text react to clicks; the others get no handler.
                grid.MouseDown += (_, _) => ShowTooltipForSegment(grid, segment);
            }
        }

        private void ShowTooltipForSegment(Grid grid, Segment segment)
        {
            var background = Application.Current.Resources["ControlBackground_Normal"] as SolidColorBrush;
            var foreground = Application.Current.Resources["ControlForeground_Normal"] as SolidColorBrush;
            var tooltipTextBlock = new TextBlock
            {
                Text = segment.ToolTip,
                Background = background ?? Brushes.White,
                Foreground = foreground ?? Brushes.White,
                Padding = new Thickness(5)
            };

            _popup.Child = tooltipTextBlock;
            _popup.PlacementTarget = grid;
            // The placement rectangle covers the whole bar, and the 20-pixel vertical offset moves
            // the popup 20 pixels down from that anchor.
            _popup.PlacementRectangle = new Rect(0, 0, grid.ActualWidth, grid.ActualHeight);
            _popup.Placement = PlacementMode.Relative;
            _popup.VerticalOffset = 20;
            _popup.IsOpen = true;

            // Interval is still default only before the first tooltip, so the Tick handler that
            // closes the popup is attached exactly once.
            if (_timer.Interval == default)
            {
                _timer.Interval = TimeSpan.FromSeconds(3);
                _timer.Tick += (_, _) =>
                {
                    _popup.IsOpen = false;
                    _timer.Stop();
                };
            }

            // Stopping before starting restarts the countdown: a second click at 2 s keeps the
            // popup open until 5 s rather than 3 s.
            _timer.Stop();
            _timer.Start();
        }
    }
}
