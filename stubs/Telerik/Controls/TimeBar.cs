// Stand-in for Telerik UI for WPF, written for this project: RadTimeBar as a plain strip over its visible
// period with the ticks of the intervals its Intervals list (hour ticks for an HourInterval, a longer tick
// and the date at each midnight for a DayInterval); the SelectionThumb its default template holds covers
// the selection. Dragging across the strip sets the selection; the mouse wheel moves the visible period
// within the period.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls.TimeBar;

namespace Telerik.Windows.Controls
{
    public class RadTimeBar : Control
    {
        /// <summary>
        /// None of these properties coerces its value, so the visible period and the selection can
        /// lie outside the period unless they are set within it. Only a drag, through TimeAt, or
        /// the mouse wheel holds values to PeriodStart..PeriodEnd. Telerik's time bar keeps them
        /// within the period.
        /// </summary>
        public static readonly DependencyProperty PeriodStartProperty = Register(nameof(PeriodStart));

        public static readonly DependencyProperty PeriodEndProperty = Register(nameof(PeriodEnd));

        public static readonly DependencyProperty VisiblePeriodStartProperty = Register(nameof(VisiblePeriodStart));

        public static readonly DependencyProperty VisiblePeriodEndProperty = Register(nameof(VisiblePeriodEnd));

        public static readonly DependencyProperty SelectionStartProperty = Register(nameof(SelectionStart));

        public static readonly DependencyProperty SelectionEndProperty = Register(nameof(SelectionEnd));

        private SelectionThumb thumb;
        private DateTime? dragStart;

        public RadTimeBar()
        {
            Intervals = new Collection<IntervalBase>();
            MinHeight = 40;
            ClipToBounds = true;
            var root = new FrameworkElementFactory(typeof(Grid));
            root.AppendChild(new FrameworkElementFactory(typeof(SelectionThumb)));
            Template = new ControlTemplate(typeof(RadTimeBar)) { VisualTree = root };
            SizeChanged += (s, e) => UpdateThumb();
        }

        public Collection<IntervalBase> Intervals { get; }

        public DateTime PeriodStart { get => (DateTime)GetValue(PeriodStartProperty); set => SetValue(PeriodStartProperty, value); }

        public DateTime PeriodEnd { get => (DateTime)GetValue(PeriodEndProperty); set => SetValue(PeriodEndProperty, value); }

        public DateTime VisiblePeriodStart { get => (DateTime)GetValue(VisiblePeriodStartProperty); set => SetValue(VisiblePeriodStartProperty, value); }

        public DateTime VisiblePeriodEnd { get => (DateTime)GetValue(VisiblePeriodEndProperty); set => SetValue(VisiblePeriodEndProperty, value); }

        public DateTime SelectionStart { get => (DateTime)GetValue(SelectionStartProperty); set => SetValue(SelectionStartProperty, value); }

        public DateTime SelectionEnd { get => (DateTime)GetValue(SelectionEndProperty); set => SetValue(SelectionEndProperty, value); }

        private static DependencyProperty Register(string name) => DependencyProperty.Register(
            name, typeof(DateTime), typeof(RadTimeBar), new FrameworkPropertyMetadata(DateTime.MinValue, (d, e) => ((RadTimeBar)d).UpdateThumb()));

        /// <summary>The SelectionThumb of the default template.</summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            thumb = this.FindChildByType<SelectionThumb>();
            UpdateThumb();
        }

        private TimeSpan VisibleSpan => VisiblePeriodEnd - VisiblePeriodStart;

        private double X(DateTime time) => VisibleSpan.Ticks <= 0 ? 0 : (time - VisiblePeriodStart).Ticks * ActualWidth / VisibleSpan.Ticks;

        private DateTime TimeAt(double x)
        {
            var time = VisiblePeriodStart.AddTicks((long)(VisibleSpan.Ticks * Math.Max(0, Math.Min(1, x / Math.Max(1, ActualWidth)))));
            return time < PeriodStart ? PeriodStart : time > PeriodEnd ? PeriodEnd : time;
        }

        private void UpdateThumb()
        {
            InvalidateVisual();
            if (thumb == null)
            {
                return;
            }

            thumb.SelectionStart = SelectionStart;
            thumb.SelectionEnd = SelectionEnd;
            thumb.HorizontalAlignment = HorizontalAlignment.Left;
            thumb.Margin = new Thickness(X(SelectionStart), 0, 0, 0);
            thumb.Width = Math.Max(2, X(SelectionEnd) - X(SelectionStart));
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(Background ?? Brushes.WhiteSmoke, new Pen(Brushes.Gray, 1), new Rect(RenderSize));
            // Ticks are drawn only while the bar has at least one pixel of width per visible hour;
            // past that only the frame shows. Telerik's time bar instead switches to an interval
            // from its Intervals that fits the width.
            if (VisibleSpan.TotalHours <= 0 || VisibleSpan.TotalHours > ActualWidth)
            {
                return;
            }

            // An hour tick per hour for an HourInterval, a longer tick and the date at each midnight for a DayInterval.
            var hourTicks = Intervals.OfType<HourInterval>().Any();
            var dayMarks = Intervals.OfType<DayInterval>().Any();
            var pixelsPerDip = VisualTreeHelper.GetDpi(this).PixelsPerDip;
            for (var hour = VisiblePeriodStart.Date.AddHours(VisiblePeriodStart.Hour + 1); hour < VisiblePeriodEnd; hour = hour.AddHours(1))
            {
                var x = X(hour);
                var dayMark = dayMarks && hour.Hour == 0;
                if (!dayMark && !hourTicks)
                {
                    continue;
                }

                drawingContext.DrawLine(new Pen(Brushes.Gray, 1), new Point(x, ActualHeight), new Point(x, ActualHeight - (dayMark ? ActualHeight : 5)));
                if (dayMark)
                {
                    drawingContext.DrawText(new FormattedText(hour.ToString("d", CultureInfo.CurrentCulture), CultureInfo.CurrentCulture, FlowDirection,
                        new Typeface("Segoe UI"), 11, Brushes.Black, pixelsPerDip), new Point(x + 2, ActualHeight - 18));
                }
            }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            dragStart = TimeAt(e.GetPosition(this).X);
            CaptureMouse();
            e.Handled = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragStart is DateTime start && IsMouseCaptured)
            {
                var end = TimeAt(e.GetPosition(this).X);
                SetCurrentValue(SelectionStartProperty, start < end ? start : end);
                SetCurrentValue(SelectionEndProperty, start < end ? end : start);
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            dragStart = null;
            ReleaseMouseCapture();
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            var span = VisibleSpan;
            var start = VisiblePeriodStart.AddTicks(-Math.Sign(e.Delta) * span.Ticks / 10);
            start = start > PeriodEnd - span ? PeriodEnd - span : start;
            start = start < PeriodStart ? PeriodStart : start;
            SetCurrentValue(VisiblePeriodStartProperty, start);
            SetCurrentValue(VisiblePeriodEndProperty, start + span);
            e.Handled = true;
        }
    }
}

namespace Telerik.Windows.Controls.TimeBar
{
    /// <summary>An interval RadTimeBar.Intervals lists: the bar draws the ticks of the intervals listed.</summary>
    public abstract class IntervalBase
    {
    }

    public class DayInterval : IntervalBase
    {
    }

    public class HourInterval : IntervalBase
    {
    }
}
