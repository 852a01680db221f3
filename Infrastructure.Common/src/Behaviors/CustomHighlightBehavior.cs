/*
 * Picks which autocomplete entry a Telerik control highlights: the first prediction whose Name
 * equals the typed text exactly, or none.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Infrastructure.Common.Services;
using Telerik.Windows.Controls;

namespace Infrastructure.Common.Behaviors
{
    public class CustomHighlightBehavior : HighlightBehavior
    {
        public override int FindHighlightedIndex(string searchText, IList filteredItems,
            IEnumerable<object> escapedItems, string textSearchPath,
            TextSearchMode textSearchMode)
        {
            // The returned index counts only the PhotonAutocompletePrediction items in
            // filteredItems. The name comparison is case-sensitive, and without an exact match -1
            // means nothing is highlighted.
            var predictions = filteredItems.OfType<PhotonAutocompletePrediction>().ToList();

            if (predictions.Any(x => x.Name == searchText))
            {
                return predictions.IndexOf(predictions.First(x => x.Name == searchText));
            }
            return -1;
        }
    }
}
