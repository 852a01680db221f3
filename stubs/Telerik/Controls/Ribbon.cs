// Stand-in for Telerik UI for WPF, written for this project: the ribbon (window, view, tabs, groups,
// buttons and quick access toolbar) as plain WPF items controls and buttons.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public class RadRibbonWindow : Window
    {
        /// <summary>Whether the ribbon window draws itself with the Windows theme; kept, not drawn.</summary>
        public static bool IsWindowsThemeEnabled { get; set; } = true;
    }

    /// <summary>
    /// Drawn as one row with the quick access toolbar and the application name above the tabs; the
    /// application name is also the title of the ribbon window that holds it.
    /// </summary>
    public class RadRibbonView : ItemsControl
    {
        public static readonly DependencyProperty ApplicationNameProperty = DependencyProperty.Register(
            nameof(ApplicationName), typeof(string), typeof(RadRibbonView), new PropertyMetadata(null, (d, e) => ((RadRibbonView)d).ShowTitle()));

        public static readonly DependencyProperty QuickAccessToolBarProperty = DependencyProperty.Register(
            nameof(QuickAccessToolBar), typeof(QuickAccessToolBar), typeof(RadRibbonView));

        private static readonly ControlTemplate ViewTemplate = CreateTemplate();

        /// <summary>
        /// This view is a plain ItemsControl with no selected tab, so its ItemsPresenter lays out
        /// every tab at once. Telerik's ribbon view shows the groups of one selected tab at a time.
        /// </summary>
        public RadRibbonView()
        {
            Template = ViewTemplate;
            Loaded += (s, e) => ShowTitle();
        }

        private static ControlTemplate CreateTemplate()
        {
            var toolBar = new FrameworkElementFactory(typeof(ContentPresenter));
            toolBar.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(QuickAccessToolBarProperty));
            var name = new FrameworkElementFactory(typeof(TextBlock));
            name.SetValue(TextBlock.TextProperty, new TemplateBindingExtension(ApplicationNameProperty));
            name.SetValue(FrameworkElement.MarginProperty, new Thickness(8, 0, 0, 0));
            var top = new FrameworkElementFactory(typeof(StackPanel));
            top.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            top.SetValue(DockPanel.DockProperty, Dock.Top);
            top.AppendChild(toolBar);
            top.AppendChild(name);
            var root = new FrameworkElementFactory(typeof(DockPanel));
            root.AppendChild(top);
            root.AppendChild(new FrameworkElementFactory(typeof(ItemsPresenter)));
            return new ControlTemplate(typeof(RadRibbonView)) { VisualTree = root };
        }

        private void ShowTitle()
        {
            if (Window.GetWindow(this) is RadRibbonWindow window)
            {
                window.Title = ApplicationName ?? string.Empty;
            }
        }

        public string ApplicationName
        {
            get => (string)GetValue(ApplicationNameProperty);
            set => SetValue(ApplicationNameProperty, value);
        }

        public QuickAccessToolBar QuickAccessToolBar
        {
            get => (QuickAccessToolBar)GetValue(QuickAccessToolBarProperty);
            set => SetValue(QuickAccessToolBarProperty, value);
        }
    }

    public class QuickAccessToolBar : ItemsControl
    {
        public QuickAccessToolBar()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(StackPanel)) { });
            ItemsPanel.VisualTree.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
        }
    }

    public class RadRibbonTab : HeaderedItemsControl
    {
    }

    public class RadRibbonGroup : HeaderedItemsControl
    {
        /// <summary>
        /// Groups here are a fixed horizontal row that never shrinks, so no button ever falls back
        /// to a smaller size. Telerik's groups collapse their buttons by CollapseToSmall as space
        /// runs out.
        /// </summary>
        public RadRibbonGroup()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(StackPanel)));
            ItemsPanel.VisualTree.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
        }
    }

    public enum ButtonSize
    {
        Small,
        Medium,
        Large,
    }

    public enum CollapseThreshold
    {
        Never,
        WhenGroupIsMedium,
        WhenGroupIsSmall,
    }

    public enum RibbonTextAlignment
    {
        Default,
        Left,
        Center,
        Right,
    }

    /// <summary>The ribbon button members shared by RadRibbonButton and RadRibbonDropDownButton.</summary>
    internal static class RibbonButtonProperties
    {
        /// <summary>
        /// Nothing here draws SmallImage, LargeImage, Size, TextAlignment or TextWrapping, so
        /// ribbon buttons show only their text at one size. Telerik's ribbon buttons show the image
        /// that matches their Size beside or above the text.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.RegisterAttached(
            "Text", typeof(string), typeof(RibbonButtonProperties), new PropertyMetadata(null, (d, e) => ((ContentControl)d).Content = e.NewValue));

        public static readonly DependencyProperty SizeProperty = DependencyProperty.RegisterAttached(
            "Size", typeof(ButtonSize), typeof(RibbonButtonProperties), new PropertyMetadata(ButtonSize.Small));

        public static readonly DependencyProperty CollapseToSmallProperty = DependencyProperty.RegisterAttached(
            "CollapseToSmall", typeof(CollapseThreshold), typeof(RibbonButtonProperties), new PropertyMetadata(CollapseThreshold.WhenGroupIsSmall));

        public static readonly DependencyProperty SmallImageProperty = DependencyProperty.RegisterAttached(
            "SmallImage", typeof(ImageSource), typeof(RibbonButtonProperties));

        public static readonly DependencyProperty LargeImageProperty = DependencyProperty.RegisterAttached(
            "LargeImage", typeof(ImageSource), typeof(RibbonButtonProperties));

        public static readonly DependencyProperty TextAlignmentProperty = DependencyProperty.RegisterAttached(
            "TextAlignment", typeof(RibbonTextAlignment), typeof(RibbonButtonProperties));

        public static readonly DependencyProperty TextWrappingProperty = DependencyProperty.RegisterAttached(
            "TextWrapping", typeof(TextWrapping), typeof(RibbonButtonProperties), new PropertyMetadata(TextWrapping.NoWrap));
    }

    public class RadRibbonButton : RadButton
    {
        public static readonly DependencyProperty TextProperty = RibbonButtonProperties.TextProperty.AddOwner(typeof(RadRibbonButton));
        public static readonly DependencyProperty SizeProperty = RibbonButtonProperties.SizeProperty.AddOwner(typeof(RadRibbonButton));
        public static readonly DependencyProperty CollapseToSmallProperty = RibbonButtonProperties.CollapseToSmallProperty.AddOwner(typeof(RadRibbonButton));
        public static readonly DependencyProperty SmallImageProperty = RibbonButtonProperties.SmallImageProperty.AddOwner(typeof(RadRibbonButton));
        public static readonly DependencyProperty LargeImageProperty = RibbonButtonProperties.LargeImageProperty.AddOwner(typeof(RadRibbonButton));
        public static readonly DependencyProperty TextAlignmentProperty = RibbonButtonProperties.TextAlignmentProperty.AddOwner(typeof(RadRibbonButton));
        public static readonly DependencyProperty TextWrappingProperty = RibbonButtonProperties.TextWrappingProperty.AddOwner(typeof(RadRibbonButton));

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

        public ButtonSize Size { get => (ButtonSize)GetValue(SizeProperty); set => SetValue(SizeProperty, value); }

        public CollapseThreshold CollapseToSmall { get => (CollapseThreshold)GetValue(CollapseToSmallProperty); set => SetValue(CollapseToSmallProperty, value); }

        public ImageSource SmallImage { get => (ImageSource)GetValue(SmallImageProperty); set => SetValue(SmallImageProperty, value); }

        public ImageSource LargeImage { get => (ImageSource)GetValue(LargeImageProperty); set => SetValue(LargeImageProperty, value); }

        public RibbonTextAlignment TextAlignment { get => (RibbonTextAlignment)GetValue(TextAlignmentProperty); set => SetValue(TextAlignmentProperty, value); }

        public TextWrapping TextWrapping { get => (TextWrapping)GetValue(TextWrappingProperty); set => SetValue(TextWrappingProperty, value); }
    }

    public class RadRibbonDropDownButton : RadDropDownButton
    {
        public static readonly DependencyProperty TextProperty = RibbonButtonProperties.TextProperty.AddOwner(typeof(RadRibbonDropDownButton));
        public static readonly DependencyProperty SizeProperty = RibbonButtonProperties.SizeProperty.AddOwner(typeof(RadRibbonDropDownButton));
        public static readonly DependencyProperty SmallImageProperty = RibbonButtonProperties.SmallImageProperty.AddOwner(typeof(RadRibbonDropDownButton));
        public static readonly DependencyProperty LargeImageProperty = RibbonButtonProperties.LargeImageProperty.AddOwner(typeof(RadRibbonDropDownButton));

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

        public ButtonSize Size { get => (ButtonSize)GetValue(SizeProperty); set => SetValue(SizeProperty, value); }

        public ImageSource SmallImage { get => (ImageSource)GetValue(SmallImageProperty); set => SetValue(SmallImageProperty, value); }

        public ImageSource LargeImage { get => (ImageSource)GetValue(LargeImageProperty); set => SetValue(LargeImageProperty, value); }
    }
}
