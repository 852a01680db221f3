// Stand-in for Telerik UI for WPF, written for this project: docking (RadDocking, split containers, pane
// groups, panes, tool windows) as plain WPF items controls, with the layout saved and loaded as XML of
// the panes' serialization tags and states.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xml;
using System.Xml.Linq;
using Telerik.Windows.Controls.Docking;

namespace Telerik.Windows.Controls
{
    public class LayoutSerializationEventArgs : EventArgs
    {
        public LayoutSerializationEventArgs(DependencyObject affectedElement, string affectedElementSerializationTag)
        {
            AffectedElement = affectedElement;
            AffectedElementSerializationTag = affectedElementSerializationTag;
        }

        public DependencyObject AffectedElement { get; }

        public string AffectedElementSerializationTag { get; }
    }

    public class RadDocking : ItemsControl
    {
        public static readonly DependencyProperty SerializationTagProperty = DependencyProperty.RegisterAttached(
            "SerializationTag", typeof(string), typeof(RadDocking));

        public static readonly RoutedEvent PaneStateChangeEvent = EventManager.RegisterRoutedEvent(
            nameof(PaneStateChange), RoutingStrategy.Bubble, typeof(EventHandler<RadRoutedEventArgs>), typeof(RadDocking));

        public RadDocking()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(DockPanel)));
        }

        public static string GetSerializationTag(DependencyObject element) => (string)element.GetValue(SerializationTagProperty);

        public static void SetSerializationTag(DependencyObject element, string value) => element.SetValue(SerializationTagProperty, value);

        public IGeneratedItemsFactory GeneratedItemsFactory { get; set; } = new DefaultGeneratedItemsFactory();

        public IEnumerable<RadSplitContainer> SplitContainers => Items.OfType<RadSplitContainer>();

        /// <summary>Every pane in the docked containers and in the floating tool windows.</summary>
        public IEnumerable<RadPane> Panes => SplitContainers.Concat(toolWindows.Select(w => w.Content).OfType<RadSplitContainer>())
            .SelectMany(c => c.EnumeratePanes()).ToList();

        private readonly List<ToolWindow> toolWindows = new List<ToolWindow>();

        private readonly Dictionary<RadPane, RadPaneGroup> floatedFrom = new Dictionary<RadPane, RadPaneGroup>();

        public event EventHandler<RadRoutedEventArgs> PaneStateChange
        {
            add => AddHandler(PaneStateChangeEvent, value);
            remove => RemoveHandler(PaneStateChangeEvent, value);
        }

        private static string TagOf(FrameworkElement element) =>
            GetSerializationTag(element) is string tag && tag.Length > 0 ? tag : element.Name;

        /// <summary>Writes every pane's serialization tag with its header and state.</summary>
        public void SaveLayout(Stream destination)
        {
            var root = new XElement("RadDocking",
                SplitContainers.Select(SaveContainer),
                new XElement("ToolWindows", toolWindows.Select(w => w.Content).OfType<RadSplitContainer>().Select(SaveContainer)));
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true, CloseOutput = false };
            using (var writer = XmlWriter.Create(destination, settings))
            {
                // Only each pane's serialization tag, header and its hidden, floating and selected
                // flags are written. Sizes, orientations and docking positions are left out,
                // whereas Telerik's SaveLayout records the whole layout so that LoadLayout can
                // rebuild it.
                root.Save(writer);
            }
        }

        private static XElement SaveContainer(RadSplitContainer container) =>
            new XElement("RadSplitContainer",
                new XAttribute("SerializationTag", TagOf(container) ?? string.Empty),
                container.Items.OfType<FrameworkElement>().Select(item => item switch
                {
                    RadSplitContainer inner => SaveContainer(inner),
                    RadPaneGroup group => new XElement("RadPaneGroup",
                        new XAttribute("SerializationTag", TagOf(group) ?? string.Empty),
                        group.EnumeratePanes().Select(pane => new XElement("RadPane",
                            new XAttribute("SerializationTag", TagOf(pane) ?? string.Empty),
                            new XAttribute("Header", pane.Header?.ToString() ?? string.Empty),
                            new XAttribute("IsHidden", pane.IsHidden),
                            new XAttribute("IsFloating", pane.IsFloating),
                            new XAttribute("IsSelected", pane.IsSelected)))),
                    _ => null,
                }));

        /// <summary>Reads a layout written by SaveLayout and gives each pane found by its tag the saved state.</summary>
        public void LoadLayout(Stream source)
        {
            // Existing panes found by their tag only get their saved flags back. Containers and
            // groups in the XML are not rebuilt, and tags with no matching pane are skipped.
            // Telerik's LoadLayout instead recreates the split containers and groups from the XML.
            var root = XElement.Load(source);
            var panes = Panes.ToList();
            foreach (var element in root.Descendants("RadPane"))
            {
                var tag = (string)element.Attribute("SerializationTag");
                var pane = panes.FirstOrDefault(p => !string.IsNullOrEmpty(tag) && TagOf(p) == tag);
                if (pane == null)
                {
                    continue;
                }

                pane.IsHidden = (bool?)element.Attribute("IsHidden") ?? false;
                if ((bool?)element.Attribute("IsFloating") == true && !pane.IsFloating)
                {
                    pane.MakeFloatingDockable();
                }
                else if ((bool?)element.Attribute("IsFloating") != true && pane.IsFloating)
                {
                    DockBack(pane);
                }

                if ((bool?)element.Attribute("IsSelected") == true)
                {
                    pane.IsSelected = true;
                }

                OnElementLoaded(new LayoutSerializationEventArgs(pane, tag));
            }
        }

        /// <summary>
        /// Takes a floating pane out of its tool window back into the group it floated from (or the
        /// first group), and closes the tool window once it is empty.
        /// </summary>
        private void DockBack(RadPane pane)
        {
            var window = toolWindows.FirstOrDefault(w => w.Content is RadSplitContainer c && c.EnumeratePanes().Contains(pane));
            pane.RemoveFromParent();
            pane.IsFloating = false;
            if (floatedFrom.TryGetValue(pane, out var group) && group.ParentOfType<RadDocking>() == this)
            {
                group.Items.Add(pane);
            }
            else
            {
                Dock(pane);
            }

            if (window != null && !((RadSplitContainer)window.Content).EnumeratePanes().Any())
            {
                window.Close();
            }

            pane.RaiseEvent(new RadRoutedEventArgs(PaneStateChangeEvent, pane));
        }

        protected virtual void OnElementLoaded(LayoutSerializationEventArgs args)
        {
        }

        protected virtual ToolWindow OpenInToolWindow(RadPane pane, bool openImmediately = true)
        {
            pane.RemoveFromParent();
            var group = GeneratedItemsFactory.CreatePaneGroup();
            group.Items.Add(pane);
            return OpenInToolWindow(group, openImmediately);
        }

        protected virtual ToolWindow OpenInToolWindow(RadPaneGroup radPaneGroup, bool openImmediately = true)
        {
            (radPaneGroup.Parent as ItemsControl)?.Items.Remove(radPaneGroup);
            var container = GeneratedItemsFactory.CreateSplitContainer();
            container.Items.Add(radPaneGroup);
            return OpenInToolWindow(container, openImmediately);
        }

        protected virtual ToolWindow OpenInToolWindow(RadSplitContainer container, bool openImmediately = true)
        {
            (container.Parent as ItemsControl)?.Items.Remove(container);
            var window = GeneratedItemsFactory.CreateToolWindow();
            window.Content = container;
            window.Header = container.EnumeratePanes().FirstOrDefault()?.Header;
            window.Owner = Window.GetWindow(this);
            window.Closed += (s, e) =>
            {
                toolWindows.Remove(window);
                window.Content = null;
                foreach (var pane in container.EnumeratePanes().ToList())
                {
                    pane.IsFloating = false;
                    pane.IsHidden = true;
                    pane.RemoveFromParent();
                    Dock(pane);
                }
            };
            toolWindows.Add(window);
            if (openImmediately)
            {
                window.Show();
            }

            return window;
        }

        /// <summary>Puts a pane back into the first docked group (or a new one).</summary>
        internal void Dock(RadPane pane)
        {
            var group = SplitContainers.SelectMany(c => c.Items.OfType<RadPaneGroup>()).FirstOrDefault();
            if (group == null)
            {
                var container = GeneratedItemsFactory.CreateSplitContainer();
                group = GeneratedItemsFactory.CreatePaneGroup();
                container.Items.Add(group);
                Items.Add(container);
            }

            group.Items.Add(pane);
        }

        internal void Float(RadPane pane)
        {
            floatedFrom[pane] = pane.Parent as RadPaneGroup;
            pane.IsFloating = true;
            OpenInToolWindow(pane, true);
            pane.RaiseEvent(new RadRoutedEventArgs(PaneStateChangeEvent, pane));
        }
    }

    public class RadSplitContainer : ItemsControl
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register(
            nameof(Orientation), typeof(Orientation), typeof(RadSplitContainer),
            new PropertyMetadata(Orientation.Horizontal, (d, e) => ((RadSplitContainer)d).SetPanel()));

        public RadSplitContainer()
        {
            SetPanel();
        }

        public Orientation Orientation
        {
            get => (Orientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        private void SetPanel()
        {
            // A one-row or one-column UniformGrid gives every item an equal share of the space,
            // with no splitters to resize them, unlike Telerik's split container, where the user
            // can drag resizers between items.
            var panel = new FrameworkElementFactory(typeof(UniformGrid));
            panel.SetValue(Orientation == Orientation.Horizontal ? UniformGrid.RowsProperty : UniformGrid.ColumnsProperty, 1);
            ItemsPanel = new ItemsPanelTemplate(panel);
        }

        public IEnumerable<RadPane> EnumeratePanes() =>
            Items.OfType<FrameworkElement>().SelectMany(item => item switch
            {
                RadSplitContainer inner => inner.EnumeratePanes(),
                RadPaneGroup group => group.EnumeratePanes(),
                _ => Enumerable.Empty<RadPane>(),
            }).ToList();
    }

    public class RadPaneGroup : RadTabControl
    {
        protected override DependencyObject GetContainerForItemOverride() => new RadPane();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is RadPane;

        public IEnumerable<RadPane> EnumeratePanes() => Items.OfType<RadPane>().ToList();
    }

    public class RadPane : RadTabItem
    {
        public static readonly DependencyProperty IsHiddenProperty = DependencyProperty.Register(
            nameof(IsHidden), typeof(bool), typeof(RadPane),
            new PropertyMetadata(false, (d, e) => ((RadPane)d).Visibility = (bool)e.NewValue ? Visibility.Collapsed : Visibility.Visible));

        /// <summary>
        /// Nothing in this stub reads CanUserClose, IsDockable or IsPinned; they are only stored.
        /// In Telerik, CanUserClose controls the pane's close button and setting IsPinned to false
        /// moves the pane into an auto-hide area.
        /// </summary>
        public static readonly DependencyProperty CanUserCloseProperty = DependencyProperty.Register(
            nameof(CanUserClose), typeof(bool), typeof(RadPane), new PropertyMetadata(true));

        public static readonly DependencyProperty IsDockableProperty = DependencyProperty.Register(
            nameof(IsDockable), typeof(bool), typeof(RadPane), new PropertyMetadata(true));

        public static readonly DependencyProperty IsPinnedProperty = DependencyProperty.Register(
            nameof(IsPinned), typeof(bool), typeof(RadPane), new PropertyMetadata(true));

        public bool IsHidden
        {
            get => (bool)GetValue(IsHiddenProperty);
            set => SetValue(IsHiddenProperty, value);
        }

        public bool CanUserClose
        {
            get => (bool)GetValue(CanUserCloseProperty);
            set => SetValue(CanUserCloseProperty, value);
        }

        public bool IsDockable
        {
            get => (bool)GetValue(IsDockableProperty);
            set => SetValue(IsDockableProperty, value);
        }

        public bool IsPinned
        {
            get => (bool)GetValue(IsPinnedProperty);
            set => SetValue(IsPinnedProperty, value);
        }

        public bool IsFloating { get; internal set; }

        /// <summary>Takes the pane out of the group that holds it.</summary>
        public void RemoveFromParent()
        {
            var owner = Parent as ItemsControl ?? ItemsControl.ItemsControlFromItemContainer(this);
            if (owner == null)
            {
                return;
            }

            if (owner.Items.Contains(this))
            {
                owner.Items.Remove(this);
            }
            else if (owner.ItemContainerGenerator.ItemFromContainer(this) is object item && owner.Items.Contains(item))
            {
                owner.Items.Remove(item);
            }
        }

        /// <summary>Opens the pane in its own tool window, from which it can be docked back by closing it.</summary>
        public void MakeFloatingDockable()
        {
            var docking = this.ParentOfType<RadDocking>();
            if (docking != null && !IsFloating)
            {
                docking.Float(this);
            }
        }
    }
}

namespace Telerik.Windows.Controls.Docking
{
    public class ToolWindow : RadWindow
    {
    }

    public interface IGeneratedItemsFactory
    {
        ToolWindow CreateToolWindow();

        RadSplitContainer CreateSplitContainer();

        RadPaneGroup CreatePaneGroup();
    }

    public class DefaultGeneratedItemsFactory : IGeneratedItemsFactory
    {
        public virtual ToolWindow CreateToolWindow() => new ToolWindow();

        public virtual RadSplitContainer CreateSplitContainer() => new RadSplitContainer();

        public virtual RadPaneGroup CreatePaneGroup() => new RadPaneGroup();
    }
}
