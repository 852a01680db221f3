// Stand-in for Telerik UI for WPF, written for this project: the plain input and layout controls
// (each the nearest WPF control with the few Telerik members the parts set or read).
using System;
using System.Linq;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public class RadButton : Button
    {
    }

    public class RadToggleButton : ToggleButton
    {
    }

    public class RadComboBox : ComboBox
    {
    }

    public partial class RadListBox : ListBox
    {
        protected override DependencyObject GetContainerForItemOverride() => new RadListBoxItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is RadListBoxItem;
    }

    public class RadListBoxItem : ListBoxItem
    {
    }

    public class RadTabControl : TabControl
    {
        public static new readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectionChanged", RoutingStrategy.Bubble, typeof(RadSelectionChangedEventHandler), typeof(RadTabControl));

        public new event RadSelectionChangedEventHandler SelectionChanged
        {
            add => AddHandler(SelectionChangedEvent, value);
            remove => RemoveHandler(SelectionChangedEvent, value);
        }

        protected override DependencyObject GetContainerForItemOverride() => new RadTabItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is RadTabItem;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (ReferenceEquals(e.OriginalSource, this))
            {
                RaiseEvent(new RadSelectionChangedEventArgs(SelectionChangedEvent, e.RemovedItems, e.AddedItems) { Source = this });
            }
        }
    }

    public class RadTabItem : TabItem
    {
    }

    public class RadSlider : Slider
    {
    }

    public class RadExpander : Expander
    {
    }

    public class GroupBox : System.Windows.Controls.GroupBox
    {
    }

    /// <summary>
    /// Content changes are shown at once with no transition animation, unlike Telerik's control.
    /// </summary>
    public class RadTransitionControl : ContentControl
    {
    }

    public class RadNavigationViewItem : ListBoxItem
    {
    }

    public class RadWatermarkTextBox : TextBox
    {
        /// <summary>
        /// WatermarkContent is stored but never drawn, so an empty box shows no watermark, unlike
        /// Telerik's control.
        /// </summary>
        public static readonly DependencyProperty WatermarkContentProperty = DependencyProperty.Register(
            nameof(WatermarkContent), typeof(object), typeof(RadWatermarkTextBox));

        public object WatermarkContent
        {
            get => GetValue(WatermarkContentProperty);
            set => SetValue(WatermarkContentProperty, value);
        }
    }

    /// <summary>
    /// Unlike Telerik's masked input, no mask is applied: Value is simply the text as typed, and
    /// setting Value replaces the text.
    /// </summary>
    public class RadMaskedTextInput : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(string), typeof(RadMaskedTextInput),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((TextBox)d).Text = (string)e.NewValue));

        public string Value
        {
            get => (string)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            Value = Text;
        }
    }

    public class RadBusyIndicator : ContentControl
    {
        /// <summary>
        /// Here IsBusy only disables the hosted content; no busy overlay or animation is shown, and
        /// BusyContent is stored but never displayed, unlike Telerik, which draws an overlay with
        /// that content.
        /// </summary>
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(
            nameof(IsBusy), typeof(bool), typeof(RadBusyIndicator), new PropertyMetadata(false, (d, e) => ((UIElement)d).IsEnabled = !(bool)e.NewValue));

        public static readonly DependencyProperty BusyContentProperty = DependencyProperty.Register(
            nameof(BusyContent), typeof(object), typeof(RadBusyIndicator));

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        public object BusyContent
        {
            get => GetValue(BusyContentProperty);
            set => SetValue(BusyContentProperty, value);
        }
    }

    /// <summary>A numeric text box: the text is kept to a number in [Minimum, Maximum].</summary>
    public class RadNumericUpDown : TextBox
    {
        /// <summary>
        /// Unlike Telerik's control, this is a bare text box with no spin buttons; Value changes
        /// only by typing a number or by the mouse wheel while it has keyboard focus.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(double?), typeof(RadNumericUpDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadNumericUpDown)d).ShowValue()));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
            nameof(Minimum), typeof(double), typeof(RadNumericUpDown), new PropertyMetadata(double.MinValue));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
            nameof(Maximum), typeof(double), typeof(RadNumericUpDown), new PropertyMetadata(double.MaxValue));

        public static readonly DependencyProperty IsIntegerProperty = DependencyProperty.Register(
            nameof(IsInteger), typeof(bool), typeof(RadNumericUpDown), new PropertyMetadata(false));

        public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register(
            nameof(SmallChange), typeof(double), typeof(RadNumericUpDown), new PropertyMetadata(1d));

        private bool showing;

        public double? Value
        {
            get => (double?)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public double Minimum
        {
            get => (double)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        public double Maximum
        {
            get => (double)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        public bool IsInteger
        {
            get => (bool)GetValue(IsIntegerProperty);
            set => SetValue(IsIntegerProperty, value);
        }

        public double SmallChange
        {
            get => (double)GetValue(SmallChangeProperty);
            set => SetValue(SmallChangeProperty, value);
        }

        private void ShowValue()
        {
            showing = true;
            Text = Value?.ToString(IsInteger ? "0" : "G", CultureInfo.CurrentCulture) ?? string.Empty;
            showing = false;
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (!showing && double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out var number))
            {
                Value = Math.Max(Minimum, Math.Min(Maximum, IsInteger ? Math.Round(number) : number));
            }
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            if (IsKeyboardFocusWithin)
            {
                Value = Math.Max(Minimum, Math.Min(Maximum, (Value ?? 0) + Math.Sign(e.Delta) * SmallChange));
                e.Handled = true;
            }
        }
    }

    public enum InputMode
    {
        DatePicker,
        TimePicker,
        DateTimePicker,
    }

    /// <summary>A date picker whose SelectedValue keeps the time of day as well.</summary>
    public class RadDateTimePicker : DatePicker
    {
        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register(
            nameof(SelectedValue), typeof(DateTime?), typeof(RadDateTimePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedValueChanged));

        /// <summary>
        /// InputMode and Culture are stored but never read: the control is always WPF's date
        /// picker, with no time input, whereas Telerik shows a time or date-and-time selector by
        /// mode.
        /// </summary>
        public static readonly DependencyProperty InputModeProperty = DependencyProperty.Register(
            nameof(InputMode), typeof(InputMode), typeof(RadDateTimePicker), new PropertyMetadata(InputMode.DateTimePicker));

        public static readonly DependencyProperty CultureProperty = DependencyProperty.Register(
            nameof(Culture), typeof(CultureInfo), typeof(RadDateTimePicker));

        public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent(
            nameof(SelectionChanged), RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(RadDateTimePicker));

        private bool syncing;

        public DateTime? SelectedValue
        {
            get => (DateTime?)GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }

        public InputMode InputMode
        {
            get => (InputMode)GetValue(InputModeProperty);
            set => SetValue(InputModeProperty, value);
        }

        public CultureInfo Culture
        {
            get => (CultureInfo)GetValue(CultureProperty);
            set => SetValue(CultureProperty, value);
        }

        public event SelectionChangedEventHandler SelectionChanged
        {
            add => AddHandler(SelectionChangedEvent, value);
            remove => RemoveHandler(SelectionChangedEvent, value);
        }

        private static void OnSelectedValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (RadDateTimePicker)d;
            if (!picker.syncing)
            {
                picker.syncing = true;
                picker.SelectedDate = ((DateTime?)e.NewValue)?.Date;
                picker.syncing = false;
            }

            picker.RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, new[] { e.OldValue }, new[] { e.NewValue }));
        }

        protected override void OnSelectedDateChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectedDateChanged(e);
            if (!syncing)
            {
                syncing = true;
                // A date picked in the calendar keeps the time of day already chosen.
                SelectedValue = SelectedDate?.Date + (SelectedValue?.TimeOfDay ?? TimeSpan.Zero);
                syncing = false;
            }
        }
    }

    /// <summary>A button that opens DropDownContent in a popup below itself.</summary>
    public class RadDropDownButton : RadButton
    {
        public static readonly DependencyProperty DropDownContentProperty = DependencyProperty.Register(
            nameof(DropDownContent), typeof(object), typeof(RadDropDownButton),
            new PropertyMetadata(null, (d, e) => ((RadDropDownButton)d).popup.Child = e.NewValue as UIElement ?? new ContentPresenter { Content = e.NewValue }));

        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
            nameof(IsOpen), typeof(bool), typeof(RadDropDownButton),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadDropDownButton)d).OnIsOpenChanged((bool)e.NewValue)));

        public static readonly RoutedEvent DropDownOpenedEvent = EventManager.RegisterRoutedEvent(
            nameof(DropDownOpened), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RadDropDownButton));

        public static readonly RoutedEvent DropDownClosedEvent = EventManager.RegisterRoutedEvent(
            nameof(DropDownClosed), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RadDropDownButton));

        private readonly Popup popup;

        public RadDropDownButton()
        {
            popup = new Popup { PlacementTarget = this, Placement = PlacementMode.Bottom, StaysOpen = false };
            popup.Closed += (s, e) => IsOpen = false;
            // The drop-down content belongs to the button's logical tree, so inherited values (such as a
            // region manager) reach it.
            AddLogicalChild(popup);
        }

        protected override System.Collections.IEnumerator LogicalChildren =>
            new[] { Content, popup }.Where(child => child != null).GetEnumerator();

        public object DropDownContent
        {
            get => GetValue(DropDownContentProperty);
            set => SetValue(DropDownContentProperty, value);
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        public event RoutedEventHandler DropDownOpened
        {
            add => AddHandler(DropDownOpenedEvent, value);
            remove => RemoveHandler(DropDownOpenedEvent, value);
        }

        public event RoutedEventHandler DropDownClosed
        {
            add => AddHandler(DropDownClosedEvent, value);
            remove => RemoveHandler(DropDownClosedEvent, value);
        }

        protected override void OnClick()
        {
            base.OnClick();
            IsOpen = !IsOpen;
        }

        private void OnIsOpenChanged(bool open)
        {
            popup.IsOpen = open;
            RaiseEvent(new RoutedEventArgs(open ? DropDownOpenedEvent : DropDownClosedEvent, this));
        }
    }

    /// <summary>A list that brings its items into view; the 3D carousel is not drawn.</summary>
    public class RadCarousel : ListBox
    {
        public void BringDataItemIntoView(object dataItem) => ScrollIntoView(dataItem);
    }

    public enum SizingMode
    {
        Stretch,
        Snap,
    }

    public enum CodeMode
    {
        Alphanumeric,
        Numeric,
        Byte,
        Binary,
        Kanji,
    }

    public enum ECIMode
    {
        None,
        UTF8,
    }

    public class QRCode
    {
        public SizingMode SizingMode { get; set; }

        public CodeMode CodeMode { get; set; }

        public ECIMode ECIMode { get; set; }
    }

    /// <summary>A barcode renderer stand-in: it shows the encoded value as text.</summary>
    public class RadBarcode : Control
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(string), typeof(RadBarcode), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public string Value
        {
            get => (string)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        /// <summary>
        /// Symbology is stored but never read; no barcode is drawn, only the value as text.
        /// </summary>
        public QRCode Symbology { get; set; }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            drawingContext.DrawText(
                new FormattedText(Value ?? string.Empty, CultureInfo.CurrentCulture, FlowDirection, new Typeface("Segoe UI"), 12, Foreground ?? Brushes.Black, 1.0) { MaxTextWidth = Math.Max(1, ActualWidth) },
                new Point(0, 0));
        }
    }

    /// <summary>A QR barcode renderer stand-in: it shows the encoded text.</summary>
    public class RadBarcodeQR : Control
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text), typeof(string), typeof(RadBarcodeQR), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// ECI is stored but never read; only the text itself is drawn.
        /// </summary>
        public QRClassLibrary.Modes.ECIMode ECI { get; set; }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            drawingContext.DrawText(
                new FormattedText(Text ?? string.Empty, CultureInfo.CurrentCulture, FlowDirection, new Typeface("Segoe UI"), 12, Foreground ?? Brushes.Black, 1.0) { MaxTextWidth = Math.Max(1, ActualWidth) },
                new Point(0, 0));
        }
    }
}

namespace QRClassLibrary.Modes
{
    public enum ECIMode
    {
        None,
        UTF8,
    }
}
