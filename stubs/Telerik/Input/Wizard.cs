// Stand-in for Telerik UI for WPF, written for this project: RadWizard (pages shown one at a time with
// a Next button) and the time bar's selection thumb (a box titled with the selected range).
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Telerik.Windows.Controls.Wizard;

namespace Telerik.Windows.Controls
{
    public class SelectedPageChangingEventArgs : RoutedEventArgs
    {
        public SelectedPageChangingEventArgs(RoutedEvent routedEvent) : base(routedEvent)
        {
        }

        public bool Cancel { get; set; }
    }

    public class WizardPage : ContentControl
    {
    }

    public class RadWizard : Selector
    {
        public static readonly DependencyProperty SelectedPageIndexProperty = DependencyProperty.Register(
            nameof(SelectedPageIndex), typeof(int), typeof(RadWizard),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadWizard)d).SelectedIndex = (int)e.NewValue));

        public static readonly RoutedEvent SelectionChangingEvent = EventManager.RegisterRoutedEvent(
            nameof(SelectionChanging), RoutingStrategy.Bubble, typeof(EventHandler<SelectedPageChangingEventArgs>), typeof(RadWizard));

        public static readonly RoutedEvent CompletedEvent = EventManager.RegisterRoutedEvent(
            nameof(Completed), RoutingStrategy.Bubble, typeof(EventHandler<WizardCompletedEventArgs>), typeof(RadWizard));

        public int SelectedPageIndex
        {
            get => (int)GetValue(SelectedPageIndexProperty);
            set => SetValue(SelectedPageIndexProperty, value);
        }

        public event EventHandler<SelectedPageChangingEventArgs> SelectionChanging
        {
            add => AddHandler(SelectionChangingEvent, value);
            remove => RemoveHandler(SelectionChangingEvent, value);
        }

        public event EventHandler<WizardCompletedEventArgs> Completed
        {
            add => AddHandler(CompletedEvent, value);
            remove => RemoveHandler(CompletedEvent, value);
        }

        public RadWizard()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(Grid)));
            // The pages above a Next button, which completes the wizard on the last page.
            var root = new FrameworkElementFactory(typeof(DockPanel));
            // The template holds only a Next button, unlike Telerik's RadWizard, whose pages also
            // offer Previous, Finish and Cancel buttons.
            var next = new FrameworkElementFactory(typeof(Button));
            next.SetValue(DockPanel.DockProperty, Dock.Bottom);
            next.SetValue(ContentControl.ContentProperty, "Next");
            next.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler((s, e) => ((RadWizard)((FrameworkElement)s).TemplatedParent).MoveNext()));
            root.AppendChild(next);
            root.AppendChild(new FrameworkElementFactory(typeof(ItemsPresenter)));
            Template = new ControlTemplate(typeof(RadWizard)) { VisualTree = root };
        }

        protected override DependencyObject GetContainerForItemOverride() => new WizardPage();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is WizardPage;

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ShowSelected();
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            SelectedPageIndex = SelectedIndex;
            ShowSelected();
        }

        private void ShowSelected()
        {
            for (var i = 0; i < Items.Count; i++)
            {
                if (ItemContainerGenerator.ContainerFromIndex(i) is UIElement page)
                {
                    page.Visibility = i == SelectedIndex ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        /// <summary>Moves to the next page unless a SelectionChanging handler cancels it; past the last page the wizard completes.</summary>
        public void MoveNext()
        {
            if (SelectedPageIndex >= Items.Count - 1)
            {
                RaiseEvent(new WizardCompletedEventArgs(CompletedEvent));
                return;
            }

            MoveTo(SelectedPageIndex + 1);
        }

        private void MoveTo(int index)
        {
            var args = new SelectedPageChangingEventArgs(SelectionChangingEvent);
            RaiseEvent(args);
            if (!args.Cancel)
            {
                SelectedPageIndex = index;
            }
        }
    }
}

namespace Telerik.Windows.Controls.Wizard
{
    public class WizardCompletedEventArgs : RoutedEventArgs
    {
        public WizardCompletedEventArgs(RoutedEvent routedEvent) : base(routedEvent)
        {
        }
    }
}

namespace Telerik.Windows.Controls.TimeBar
{
    /// <summary>The thumb over the selected time range, with the title shown on it.</summary>
    public class SelectionThumb : Control
    {
        public static readonly DependencyProperty SelectionStartProperty = DependencyProperty.Register(
            nameof(SelectionStart), typeof(DateTime), typeof(SelectionThumb), new FrameworkPropertyMetadata(DateTime.MinValue, FrameworkPropertyMetadataOptions.AffectsRender, OnSelectionChanged));

        public static readonly DependencyProperty SelectionEndProperty = DependencyProperty.Register(
            nameof(SelectionEnd), typeof(DateTime), typeof(SelectionThumb), new FrameworkPropertyMetadata(DateTime.MinValue, FrameworkPropertyMetadataOptions.AffectsRender, OnSelectionChanged));

        public static readonly DependencyProperty TitleFormatStringProperty = DependencyProperty.Register(
            nameof(TitleFormatString), typeof(string), typeof(SelectionThumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent(
            nameof(SelectionChanged), RoutingStrategy.Bubble, typeof(EventHandler<RadRoutedEventArgs>), typeof(SelectionThumb));

        public DateTime SelectionStart
        {
            get => (DateTime)GetValue(SelectionStartProperty);
            set => SetValue(SelectionStartProperty, value);
        }

        public DateTime SelectionEnd
        {
            get => (DateTime)GetValue(SelectionEndProperty);
            set => SetValue(SelectionEndProperty, value);
        }

        public string TitleFormatString
        {
            get => (string)GetValue(TitleFormatStringProperty);
            set => SetValue(TitleFormatStringProperty, value);
        }

        public event EventHandler<RadRoutedEventArgs> SelectionChanged
        {
            add => AddHandler(SelectionChangedEvent, value);
            remove => RemoveHandler(SelectionChangedEvent, value);
        }

        private static void OnSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
            ((SelectionThumb)d).RaiseEvent(new RadRoutedEventArgs(SelectionChangedEvent, d));

        /// <summary>The title is TitleFormatString formatted with the selection's start and end.</summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(new SolidColorBrush(Color.FromArgb(0x60, 0x1E, 0x90, 0xFF)), new Pen(Brushes.DodgerBlue, 1), new Rect(RenderSize));
            var title = string.Format(CultureInfo.CurrentCulture, TitleFormatString ?? "{0:g} - {1:g}", SelectionStart, SelectionEnd);
            drawingContext.DrawText(new FormattedText(title, CultureInfo.CurrentCulture, FlowDirection, new Typeface("Segoe UI"), 11, Brushes.Black,
                VisualTreeHelper.GetDpi(this).PixelsPerDip), new Point(2, 2));
        }
    }
}
