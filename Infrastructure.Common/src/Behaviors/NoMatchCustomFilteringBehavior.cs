/*
 * Changes Telerik's default filtering only for empty input. When the typed text is empty or
 * whitespace, every item not in escapedItems is offered, so the drop-down lists everything.
 * Otherwise the base matching result is returned unchanged.
 */
using Infrastructure.Common.Interfaces.Contacts;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;

namespace Infrastructure.Common.Behaviors
{
    public class NoMatchCustomFilteringBehavior : FilteringBehavior
    {
        public override IEnumerable<object> FindMatchingItems(string searchText, IList items,
            IEnumerable<object> escapedItems, string textSearchPath,
            TextSearchMode textSearchMode)
        {
            IEnumerable<object> lookupResults = base.FindMatchingItems(searchText, items, escapedItems, textSearchPath, textSearchMode);

            if (string.IsNullOrEmpty(searchText) || string.IsNullOrWhiteSpace(searchText))
            {
                return items.Cast<object>().Where(x => !escapedItems.Contains(x));
            }

            return lookupResults;
        }
    }
}
