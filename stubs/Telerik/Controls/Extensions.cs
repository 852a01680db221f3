// Stand-in for Telerik UI for WPF, written for this project: the visual-tree helpers the parts call
// (ParentOfType, GetVisualParent, ChildrenOfType, FindChildByType) and ItemCollection.AddRange.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public static class ParentOfTypeExtensions
    {
        private static DependencyObject GetParent(DependencyObject element)
        {
            // Content shown in a popup continues to the popup itself, which sits in its owner's tree.
            if (element is FrameworkElement { Parent: System.Windows.Controls.Primitives.Popup popup })
            {
                return popup;
            }

            if (element is Visual || element is System.Windows.Media.Media3D.Visual3D)
            {
                var parent = VisualTreeHelper.GetParent(element);
                if (parent != null)
                {
                    return parent;
                }
            }

            return (element as FrameworkElement)?.Parent ?? (element as FrameworkContentElement)?.Parent;
        }

        /// <summary>The nearest ancestor of type T (the element itself not included), or null.</summary>
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            if (element == null)
            {
                return null;
            }

            for (var parent = GetParent(element); parent != null; parent = GetParent(parent))
            {
                if (parent is T match)
                {
                    return match;
                }
            }

            return null;
        }

        public static T GetVisualParent<T>(this DependencyObject element) where T : DependencyObject => element.ParentOfType<T>();
    }

    public static class ChildrenOfTypeExtensions
    {
        /// <summary>All descendants of type T in the visual tree, depth first.</summary>
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            if (element == null)
            {
                return Enumerable.Empty<T>();
            }

            var result = new List<T>();
            Collect(element, result);
            return result;
        }

        private static void Collect<T>(DependencyObject element, List<T> result) where T : DependencyObject
        {
            if (element is FrameworkElement fe)
            {
                fe.ApplyTemplate();
            }

            var count = element is Visual || element is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetChildrenCount(element) : 0;
            for (var i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                if (child is T match)
                {
                    result.Add(match);
                }

                Collect(child, result);
            }
        }

        public static T FindChildByType<T>(this DependencyObject element) where T : DependencyObject =>
            element.ChildrenOfType<T>().FirstOrDefault();
    }

    public static class ItemCollectionExtensions
    {
        public static void AddRange(this ItemCollection items, IEnumerable newItems)
        {
            if (newItems == null)
            {
                return;
            }

            foreach (var item in newItems)
            {
                items.Add(item);
            }
        }
    }
}
