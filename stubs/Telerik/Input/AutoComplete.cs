// Stand-in for Telerik UI for WPF, written for this project: RadAutoCompleteBox (an editable combo box
// whose items are filtered by a filtering behavior, synchronously or through an async item search) and
// the filtering and highlight behaviors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Primitives;

namespace Telerik.Windows.Controls
{
    public enum TextSearchMode
    {
        Contains,
        ContainsCaseSensitive,
        StartsWith,
        StartsWithCaseSensitive,
    }

    public enum AutoCompleteSelectionMode
    {
        Single,
        Multiple,
    }

    public interface IFilteringBehavior
    {
        IEnumerable<object> FindMatchingItems(string searchText, IList items, IEnumerable<object> escapedItems, string textSearchPath, TextSearchMode textSearchMode);
    }

    /// <summary>Keeps the items (not already chosen) whose text at textSearchPath matches the search text.</summary>
    public class FilteringBehavior : IFilteringBehavior
    {
        public virtual IEnumerable<object> FindMatchingItems(string searchText, IList items, IEnumerable<object> escapedItems, string textSearchPath, TextSearchMode textSearchMode)
        {
            if (string.IsNullOrEmpty(searchText) || items == null)
            {
                return Enumerable.Empty<object>();
            }

            var escaped = escapedItems?.ToList() ?? new List<object>();
            return items.Cast<object>().Where(item => !escaped.Contains(item) && Matches(TextOf(item, textSearchPath), searchText, textSearchMode)).ToList();
        }

        internal static string TextOf(object item, string path) =>
            Convert.ToString(PropertyPath.Evaluate(item, path), CultureInfo.CurrentCulture) ?? string.Empty;

        internal static bool Matches(string text, string searchText, TextSearchMode mode) => mode switch
        {
            TextSearchMode.ContainsCaseSensitive => text.IndexOf(searchText, StringComparison.CurrentCulture) >= 0,
            TextSearchMode.StartsWith => text.StartsWith(searchText, StringComparison.CurrentCultureIgnoreCase),
            TextSearchMode.StartsWithCaseSensitive => text.StartsWith(searchText, StringComparison.CurrentCulture),
            _ => text.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) >= 0,
        };
    }

    /// <summary>Picks the filtered item to highlight: the first whose text matches the search text, else the first.</summary>
    public class HighlightBehavior
    {
        public virtual int FindHighlightedIndex(string searchText, IList filteredItems, IEnumerable<object> escapedItems, string textSearchPath, TextSearchMode textSearchMode)
        {
            if (filteredItems == null || filteredItems.Count == 0)
            {
                return -1;
            }

            for (var i = 0; i < filteredItems.Count; i++)
            {
                if (string.Equals(FilteringBehavior.TextOf(filteredItems[i], textSearchPath), searchText, StringComparison.CurrentCultureIgnoreCase))
                {
                    return i;
                }
            }

            return 0;
        }
    }

    /// <summary>
    /// This stub builds RadAutoCompleteBox on an editable WPF ComboBox, so typing goes through the
    /// ComboBox text, matches are shown by setting Items.Filter, and the ComboBox drop-down opens
    /// on them. Telerik's RadAutoCompleteBox does not derive from ComboBox.
    /// </summary>
    public class RadAutoCompleteBox : ComboBox
    {
        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register(
            nameof(SearchText), typeof(string), typeof(RadAutoCompleteBox),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadAutoCompleteBox)d).OnSearchTextChanged()));

        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(
            nameof(SelectedItems), typeof(IEnumerable), typeof(RadAutoCompleteBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty FilteringBehaviorProperty = DependencyProperty.Register(
            nameof(FilteringBehavior), typeof(IFilteringBehavior), typeof(RadAutoCompleteBox),
            new PropertyMetadata(null, (d, e) => ((RadAutoCompleteBox)d).OnFilteringBehaviorChanged(e.OldValue as IAsyncItemSearch, e.NewValue as IAsyncItemSearch)));

        public static readonly DependencyProperty HighlightBehaviorProperty = DependencyProperty.Register(
            nameof(HighlightBehavior), typeof(HighlightBehavior), typeof(RadAutoCompleteBox));

        public static readonly DependencyProperty TextSearchPathProperty = DependencyProperty.Register(
            nameof(TextSearchPath), typeof(string), typeof(RadAutoCompleteBox));

        public static readonly DependencyProperty TextSearchModeProperty = DependencyProperty.Register(
            nameof(TextSearchMode), typeof(TextSearchMode), typeof(RadAutoCompleteBox), new PropertyMetadata(TextSearchMode.StartsWith));

        public static readonly DependencyProperty WatermarkContentProperty = DependencyProperty.Register(
            nameof(WatermarkContent), typeof(object), typeof(RadAutoCompleteBox));

        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register(
            nameof(SelectionMode), typeof(AutoCompleteSelectionMode), typeof(RadAutoCompleteBox), new PropertyMetadata(AutoCompleteSelectionMode.Multiple));

        private IList allItems;
        private bool populating;

        public RadAutoCompleteBox()
        {
            IsEditable = true;
            IsTextSearchEnabled = false;
            AddHandler(System.Windows.Controls.Primitives.TextBoxBase.TextChangedEvent, new TextChangedEventHandler((s, e) => SearchText = Text));
        }

        public string SearchText
        {
            get => (string)GetValue(SearchTextProperty);
            set => SetValue(SearchTextProperty, value);
        }

        public IEnumerable SelectedItems
        {
            get => (IEnumerable)GetValue(SelectedItemsProperty);
            set => SetValue(SelectedItemsProperty, value);
        }

        public IFilteringBehavior FilteringBehavior
        {
            get => (IFilteringBehavior)GetValue(FilteringBehaviorProperty);
            set => SetValue(FilteringBehaviorProperty, value);
        }

        public HighlightBehavior HighlightBehavior
        {
            get => (HighlightBehavior)GetValue(HighlightBehaviorProperty);
            set => SetValue(HighlightBehaviorProperty, value);
        }

        public string TextSearchPath
        {
            get => (string)GetValue(TextSearchPathProperty);
            set => SetValue(TextSearchPathProperty, value);
        }

        public TextSearchMode TextSearchMode
        {
            get => (TextSearchMode)GetValue(TextSearchModeProperty);
            set => SetValue(TextSearchModeProperty, value);
        }

        public object WatermarkContent
        {
            get => GetValue(WatermarkContentProperty);
            set => SetValue(WatermarkContentProperty, value);
        }

        public AutoCompleteSelectionMode SelectionMode
        {
            get => (AutoCompleteSelectionMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        /// <summary>A picked item joins SelectedItems (the multi-select box's picks; in Single mode it replaces them)
        /// before SelectionChanged is raised.</summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (SelectedItem != null && !populating)
            {
                if (SelectedItems is IList picked && SelectionMode == AutoCompleteSelectionMode.Multiple)
                {
                    if (!picked.Contains(SelectedItem))
                    {
                        picked.Add(SelectedItem);
                    }
                }
                else
                {
                    SelectedItems = new System.Collections.Generic.List<object> { SelectedItem };
                }
            }

            base.OnSelectionChanged(e);
        }

        /// <summary>Searches the items for the text and opens the drop-down on the matches.</summary>
        public void Populate(string searchText)
        {
            SearchText = searchText;
            OnSearchTextChanged();
        }

        private void OnSearchTextChanged()
        {
            if (populating)
            {
                return;
            }

            populating = true;
            if (Text != SearchText)
            {
                Text = SearchText;
            }

            var source = ItemsSource as IList ?? ItemsSource?.Cast<object>().ToList();
            if (source != null)
            {
                allItems = source;
            }

            var behavior = FilteringBehavior ?? new FilteringBehavior();
            var escaped = SelectedItems?.Cast<object>() ?? Enumerable.Empty<object>();
            var matches = behavior.FindMatchingItems(SearchText, allItems ?? Items, escaped, TextSearchPath ?? DisplayMemberPath, TextSearchMode)?.ToList();
            if (!(behavior is IAsyncItemSearch))
            {
                Items.Filter = matches == null ? (Predicate<object>)null : matches.Contains;
                IsDropDownOpen = IsKeyboardFocusWithin && matches?.Count > 0;
            }

            populating = false;
        }

        private void OnFilteringBehaviorChanged(IAsyncItemSearch oldSearch, IAsyncItemSearch newSearch)
        {
            if (oldSearch != null)
            {
                oldSearch.ItemsFound -= AsyncSearch_ItemsFound;
            }

            if (newSearch != null)
            {
                newSearch.ItemsFound += AsyncSearch_ItemsFound;
            }
        }

        private void AsyncSearch_ItemsFound(object sender, AsyncItemSearchEventArgs e)
        {
            populating = true;
            var text = Text;
            ItemsSource = e.Items?.Cast<object>().ToList();
            Text = text;
            IsDropDownOpen = IsKeyboardFocusWithin && e.Items?.Cast<object>().Any() == true;
            populating = false;
        }
    }
}

namespace Telerik.Windows.Controls.Primitives
{
    public class AsyncItemSearchEventArgs : EventArgs
    {
        public AsyncItemSearchEventArgs(IEnumerable items)
        {
            Items = items;
        }

        public IEnumerable Items { get; }
    }

    public interface IAsyncItemSearch
    {
        event EventHandler<AsyncItemSearchEventArgs> ItemsFound;

        void FindItems(Predicate<object> match);
    }

    public interface IValueRetriever
    {
        object GetValue(object item);
    }
}
