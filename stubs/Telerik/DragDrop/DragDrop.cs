// Stand-in for Telerik UI for WPF, written for this project: DragDropManager (drag initialize, over, drop
// and completed events over WPF's own drag and drop), the payload that carries the data set on it (with a
// converter for the formats it can produce), DataObjectHelper and the list box drag-drop behavior.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.DragDrop.Behaviors;

namespace Telerik.Windows.DragDrop
{
    public class DragInitializeEventArgs : RadRoutedEventArgs
    {
        public DragInitializeEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }

        public object Data { get; set; }

        public DragDropEffects AllowedEffects { get; set; } = DragDropEffects.All;

        public bool Cancel { get; set; }
    }

    public class DragEventArgs : RadRoutedEventArgs
    {
        public DragEventArgs(RoutedEvent routedEvent, object source, object data, DragDropEffects allowedEffects) : base(routedEvent, source)
        {
            Data = data;
            AllowedEffects = allowedEffects;
            Effects = allowedEffects;
        }

        public object Data { get; }

        public DragDropEffects AllowedEffects { get; }

        public DragDropEffects Effects { get; set; }
    }

    public class DragDropCompletedEventArgs : RadRoutedEventArgs
    {
        public DragDropCompletedEventArgs(RoutedEvent routedEvent, object source, object data, DragDropEffects effects) : base(routedEvent, source)
        {
            Data = data;
            Effects = effects;
        }

        public object Data { get; }

        public DragDropEffects Effects { get; }

        public DragDropEffects AllowedEffects { get; set; }
    }

    public delegate void DragInitializeEventHandler(object sender, DragInitializeEventArgs e);

    public delegate void DragEventHandler(object sender, DragEventArgs e);

    public delegate void DragDropCompletedEventHandler(object sender, DragDropCompletedEventArgs e);

    public static class DragDropManager
    {
        /// <summary>
        /// Of the events Telerik's DragDropManager raises, only initialize, over, drop and
        /// completed exist here. Handlers for DragEnter, DragLeave, GiveFeedback or
        /// QueryContinueDrag cannot be added.
        /// </summary>
        public static readonly RoutedEvent DragInitializeEvent = EventManager.RegisterRoutedEvent(
            "DragInitialize", RoutingStrategy.Bubble, typeof(DragInitializeEventHandler), typeof(DragDropManager));

        public static readonly RoutedEvent DragOverEvent = EventManager.RegisterRoutedEvent(
            "DragOver", RoutingStrategy.Bubble, typeof(DragEventHandler), typeof(DragDropManager));

        public static readonly RoutedEvent DropEvent = EventManager.RegisterRoutedEvent(
            "Drop", RoutingStrategy.Bubble, typeof(DragEventHandler), typeof(DragDropManager));

        public static readonly RoutedEvent DragDropCompletedEvent = EventManager.RegisterRoutedEvent(
            "DragDropCompleted", RoutingStrategy.Bubble, typeof(DragDropCompletedEventHandler), typeof(DragDropManager));

        public static readonly DependencyProperty AllowDragProperty = DependencyProperty.RegisterAttached(
            "AllowDrag", typeof(bool), typeof(DragDropManager), new PropertyMetadata(false, (d, e) => Hook(d as UIElement)));

        private static readonly DependencyProperty HookedProperty = DependencyProperty.RegisterAttached(
            "Hooked", typeof(bool), typeof(DragDropManager));

        /// <summary>The data of the drag now running from this application, handed to the targets as it was set.</summary>
        private static object currentData;
        private static Point? pressPoint;

        public static bool GetAllowDrag(DependencyObject element) => (bool)element.GetValue(AllowDragProperty);

        public static void SetAllowDrag(DependencyObject element, bool value) => element.SetValue(AllowDragProperty, value);

        /// <summary>
        /// Adding a DragInitialize handler is enough here to make the element a drag source,
        /// whatever its AllowDrag value. Telerik starts drags only from elements with AllowDrag set
        /// to true.
        /// </summary>
        public static void AddDragInitializeHandler(DependencyObject element, DragInitializeEventHandler handler)
        {
            if (element is UIElement ui)
            {
                ui.AddHandler(DragInitializeEvent, handler);
                Hook(ui);
            }
        }

        /// <summary>
        /// Adding a DragOver or Drop handler here also sets AllowDrop to true on the element, which
        /// Telerik leaves to the caller.
        /// </summary>
        public static void AddDragOverHandler(DependencyObject element, DragEventHandler handler)
        {
            if (element is UIElement ui)
            {
                ui.AddHandler(DragOverEvent, handler);
                HookTarget(ui);
            }
        }

        public static void AddDropHandler(DependencyObject element, DragEventHandler handler)
        {
            if (element is UIElement ui)
            {
                ui.AddHandler(DropEvent, handler);
                HookTarget(ui);
            }
        }

        public static void AddDragDropCompletedHandler(DependencyObject element, DragDropCompletedEventHandler handler) => (element as UIElement)?.AddHandler(DragDropCompletedEvent, handler);

        private static void Hook(UIElement element)
        {
            if (element == null || (bool)element.GetValue(HookedProperty))
            {
                return;
            }

            element.SetValue(HookedProperty, true);
            element.PreviewMouseLeftButtonDown += (s, e) => pressPoint = e.GetPosition(null);
            element.PreviewMouseMove += Source_PreviewMouseMove;
        }

        private static void HookTarget(UIElement element)
        {
            element.AllowDrop = true;
            element.DragOver -= Target_DragOver;
            element.DragOver += Target_DragOver;
            element.Drop -= Target_Drop;
            element.Drop += Target_Drop;
        }

        /// <summary>The item container (or element) the drag starts from.</summary>
        private static DependencyObject DragSource(DependencyObject hit, DependencyObject owner)
        {
            for (var element = hit; element != null && element != owner; element = System.Windows.Media.VisualTreeHelper.GetParent(element))
            {
                if (element is ListBoxItem || element is DataGridRow || element is TreeViewItem || element is TabItem || GetAllowDrag(element))
                {
                    return element;
                }
            }

            return owner;
        }

        private static void Source_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed || pressPoint == null || currentData != null)
            {
                return;
            }

            var moved = e.GetPosition(null) - pressPoint.Value;
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
            {
                return;
            }

            pressPoint = null;
            var owner = (UIElement)sender;
            var source = DragSource(e.OriginalSource as DependencyObject, owner) as UIElement ?? owner;
            // No drag visual follows the pointer here, since these arguments carry none and only
            // WPF's drag cursor shows. In Telerik the initialize arguments can set a DragVisual
            // that is drawn during the drag.
            var initialize = new DragInitializeEventArgs(DragInitializeEvent, source);
            source.RaiseEvent(initialize);
            if (initialize.Cancel || initialize.Data == null)
            {
                return;
            }

            currentData = initialize.Data;
            var effects = DragDropEffects.None;
            try
            {
                var dataObject = initialize.Data as IDataObject ?? new DataObject(initialize.Data);
                effects = System.Windows.DragDrop.DoDragDrop(source, dataObject, initialize.AllowedEffects);
            }
            finally
            {
                var data = currentData;
                currentData = null;
                source.RaiseEvent(new DragDropCompletedEventArgs(DragDropCompletedEvent, source, data, effects) { AllowedEffects = initialize.AllowedEffects });
            }
        }

        private static object DataOf(System.Windows.DragEventArgs e) => currentData ?? e.Data;

        private static void Target_DragOver(object sender, System.Windows.DragEventArgs e)
        {
            var args = new DragEventArgs(DragOverEvent, e.OriginalSource, DataOf(e), e.AllowedEffects);
            ((UIElement)(e.OriginalSource as UIElement ?? sender)).RaiseEvent(args);
            e.Effects = args.Effects;
            e.Handled = true;
        }

        private static void Target_Drop(object sender, System.Windows.DragEventArgs e)
        {
            var args = new DragEventArgs(DropEvent, e.OriginalSource, DataOf(e), e.AllowedEffects);
            ((UIElement)(e.OriginalSource as UIElement ?? sender)).RaiseEvent(args);
            e.Effects = args.Effects;
            e.Handled = true;
        }
    }

    /// <summary>Builds drag payloads and reads or writes the data on them.</summary>
    public static class DragDropPayloadManager
    {
        public static IDragPayload GeneratePayload(DataConverter converter) => new DragPayload(converter);

        public static void SetData(object dataObject, string format, object data) => (dataObject as IDataObject)?.SetData(format, data);

        public static object GetDataFromObject(object dataObject, string format) =>
            dataObject is IDataObject data && data.GetDataPresent(format) ? data.GetData(format) : null;

        public static string[] GetFormats(object dataObject, bool autoConvert) =>
            (dataObject as IDataObject)?.GetFormats(autoConvert) ?? new string[0];
    }
}

namespace Telerik.Windows.DragDrop.Behaviors
{
    public interface IDragPayload : IDataObject
    {
    }

    /// <summary>Turns the data set on a payload into the other formats it can produce.</summary>
    public abstract class DataConverter
    {
        public abstract string[] GetConvertToFormats();

        public abstract object ConvertTo(object data, string format);

        public virtual bool CanConvert(string format) => GetConvertToFormats().Contains(format);
    }

    /// <summary>A data object that keeps the data set on it by format and asks its converter for the rest.</summary>
    internal class DragPayload : IDragPayload
    {
        private readonly DataConverter converter;
        private readonly Dictionary<string, object> data = new Dictionary<string, object>();

        public DragPayload(DataConverter converter)
        {
            this.converter = converter;
        }

        public object GetData(string format) => GetData(format, true);

        public object GetData(Type format) => GetData(format.FullName, true);

        public object GetData(string format, bool autoConvert)
        {
            if (data.TryGetValue(format, out var value))
            {
                return value;
            }

            return autoConvert && converter != null && converter.CanConvert(format) ? converter.ConvertTo(this, format) : null;
        }

        public bool GetDataPresent(string format) => GetDataPresent(format, true);

        public bool GetDataPresent(Type format) => GetDataPresent(format.FullName, true);

        public bool GetDataPresent(string format, bool autoConvert) =>
            data.ContainsKey(format) || (autoConvert && converter != null && converter.CanConvert(format));

        public string[] GetFormats() => GetFormats(true);

        public string[] GetFormats(bool autoConvert) =>
            data.Keys.Concat(autoConvert && converter != null ? converter.GetConvertToFormats() : Enumerable.Empty<string>()).Distinct().ToArray();

        public void SetData(object value) => SetData(value?.GetType().FullName ?? "null", value);

        public void SetData(string format, object value) => data[format] = value;

        public void SetData(Type format, object value) => SetData(format.FullName, value);

        public void SetData(string format, object value, bool autoConvert) => SetData(format, value);
    }

    public static class DataObjectHelper
    {
        /// <summary>The data stored under the format, or null.</summary>
        public static object GetData(object dataObject, string format, bool autoConvert) =>
            dataObject is IDataObject data && data.GetDataPresent(format, autoConvert) ? data.GetData(format, autoConvert) : null;

        public static bool GetDataPresent(object dataObject, string format, bool autoConvert) =>
            dataObject is IDataObject data && data.GetDataPresent(format, autoConvert);

        /// <summary>The items of the type the drag carries: under the type's name or among the dragged items.</summary>
        public static IEnumerable GetData(object dataObject, Type format, bool autoConvert = true)
        {
            if (!(dataObject is IDataObject data))
            {
                return Enumerable.Empty<object>();
            }

            var value = data.GetDataPresent(format.FullName, autoConvert) ? data.GetData(format.FullName, autoConvert) : null;
            value = value ?? (data.GetDataPresent("DraggedData", false) ? data.GetData("DraggedData", false) : null);
            return value switch
            {
                null => Enumerable.Empty<object>(),
                string text => format.IsInstanceOfType(text) ? new object[] { text } : Enumerable.Empty<object>(),
                IEnumerable items => items.Cast<object>().Where(format.IsInstanceOfType).ToList(),
                _ => format.IsInstanceOfType(value) ? new[] { value } : Enumerable.Empty<object>(),
            };
        }

        public static bool GetDataPresent(object dataObject, Type format, bool autoConvert = true) =>
            GetData(dataObject, format, autoConvert).Cast<object>().Any();
    }

    /// <summary>What a list drag carries and where it goes.</summary>
    public class DragDropState
    {
        public IEnumerable DraggedItems { get; set; }

        public IEnumerable SourceItemsSource { get; set; }

        public IEnumerable TargetItemsSource { get; set; }

        public int InsertIndex { get; set; } = -1;

        public DragDropEffects DropEffect { get; set; }

        public bool IsSameControl { get; set; }
    }

    /// <summary>Moves or copies the dragged items of a list box between item sources.</summary>
    public class ListBoxDragDropBehavior
    {
        /// <summary>
        /// DragDropManager here never calls this behavior's methods, so they run only when called
        /// directly. Telerik's behavior is invoked during each drag by the list box it is set on.
        /// </summary>
        public bool AllowReorder { get; set; }

        public virtual bool CanStartDrag(DragDropState state) => state.DraggedItems?.Cast<object>().Any() == true;

        /// <summary>A drop takes only items the target list's element type can hold.</summary>
        public virtual bool CanDrop(DragDropState state) => state.TargetItemsSource is IList target && (AllowReorder || !state.IsSameControl) &&
            state.DraggedItems.Cast<object>().All(ItemTypeOf(target).IsInstanceOfType);

        private static Type ItemTypeOf(IList list) =>
            list.GetType().GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>))?.GetGenericArguments()[0] ?? typeof(object);

        public virtual void Drop(DragDropState state)
        {
            if (!(state.TargetItemsSource is IList target) || state.DraggedItems == null)
            {
                return;
            }

            var index = state.InsertIndex < 0 || state.InsertIndex > target.Count ? target.Count : state.InsertIndex;
            foreach (var item in state.DraggedItems.Cast<object>().ToList())
            {
                if (state.IsSameControl)
                {
                    var old = target.IndexOf(item);
                    if (old >= 0)
                    {
                        target.RemoveAt(old);
                        if (old < index)
                        {
                            index--;
                        }
                    }
                }

                target.Insert(index++, item);
            }
        }

        /// <summary>After a move to another list the dragged items leave their source.</summary>
        public virtual void DragDropCompleted(DragDropState state)
        {
            if (state.DropEffect == DragDropEffects.Move && !state.IsSameControl && state.SourceItemsSource is IList source && state.DraggedItems != null)
            {
                foreach (var item in state.DraggedItems.Cast<object>().ToList())
                {
                    source.Remove(item);
                }
            }
        }
    }
}
