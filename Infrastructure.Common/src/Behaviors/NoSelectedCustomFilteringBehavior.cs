/*
 * Builds a picker's visible list. Blank text gives every item not in escapedItems, and any other
 * text gives the base filter's result. Either way, only ISelectable items with IsSelected false
 * are returned.
 */
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;

namespace Infrastructure.Common.Behaviors
{
    public class NoSelectedCustomFilteringBehavior : FilteringBehavior
    {
        public override IEnumerable<object> FindMatchingItems(string searchText, IList items,
            IEnumerable<object> escapedItems, string textSearchPath,
            TextSearchMode textSearchMode)
        {
            // Same blank-text rule as NoMatchCustomFilteringBehavior, then a second filter is
            // applied.
            IEnumerable<object> lookupResults = base.FindMatchingItems(searchText, items, escapedItems, textSearchPath, textSearchMode);

            if (string.IsNullOrEmpty(searchText) || string.IsNullOrWhiteSpace(searchText))
            {
                // The query is deferred. For each item it scans escapedItems through Contains, and
                // the selection state is read only when the caller enumerates the result.
                lookupResults = items.Cast<object>().Where(x => !escapedItems.Contains(x));
            }

            // Hides items already selected; items that are not ISelectable are always dropped.
            return lookupResults
                .Where(x =>
                {
                    var selectable = x as ISelectable;
                    return selectable != null && selectable.IsSelected == false;
                });
        }
    }
}
