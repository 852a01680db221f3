/*
 * Supplies place suggestions to a Telerik autocomplete box asynchronously, in the same way as
 * GoogleAutocompleteFilteringBehavior but with a 500 ms pause. Typed text is posted to a buffer
 * block, throttled, and moved onto the dispatcher. Autocomplete then queries the provider and
 * raises ItemsFound with at most five distinct named predictions. A static last-search value, set
 * from outside through SetLastSearch, lets a caller suppress lookups for one given text.
 */
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Services;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks.Dataflow;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Primitives;

namespace Infrastructure.Common.Behaviors
{
    public class PhotonAutocompleteFilteringBehavior : IFilteringBehavior, IAsyncItemSearch, IValueRetriever, IDisposable
    {
        /// <summary>
        /// This field is static, so every instance shares it. A text equal to it is skipped for as
        /// long as it stays set, and it is cleared only when a different non-blank text goes on to
        /// a lookup.
        /// </summary>
        private static string _lastNominatimSearch = string.Empty;

        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        private readonly BufferBlock<string> _autocompleteRequests = new BufferBlock<string>();

        private readonly PhotonAutocompleteProvider _provider = new PhotonAutocompleteProvider();

        public PhotonAutocompleteFilteringBehavior()
        {
            _autocompleteRequests.AsObservable()
               .Throttle(TimeSpan.FromMilliseconds(500))
               .ObserveOnDispatcher()
               .Subscribe(Autocomplete, _cancellationTokenSource.Token);
        }

        public IEnumerable<object> FindMatchingItems(string searchText, IList items,
            IEnumerable<object> escapedItems, string textSearchPath,
            TextSearchMode textSearchMode)
        {
            LoggerHelper.Debug($"lookup request for \"{searchText}\"");

            _autocompleteRequests.Post(searchText);

            // filtering behavior is no-op as search is async
            return Enumerable.Empty<object>();
        }

        public object GetValue(object item)
        {
            throw new NotSupportedException();
        }

        public void FindItems(Predicate<object> match)
        {
            throw new NotSupportedException();
        }

        public event EventHandler<AsyncItemSearchEventArgs> ItemsFound;

        public async void Autocomplete(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }

            try
            {
                if (value == _lastNominatimSearch)
                {
                    return;
                }

                LoggerHelper.Debug($"lookup started for \"{value}\"");

                _lastNominatimSearch = string.Empty;

                var predictions = await _provider.GetPredictionsAsync(value, _cancellationTokenSource.Token);

                // Predictions without a Name are dropped, Distinct removes duplicates by the
                // type's own equality, and only the first five are passed on. For example, seven
                // results with one nameless and two equal yield five.
                ItemsFound?.Invoke(null,
                    new AsyncItemSearchEventArgs(predictions.Where(p => p.Name != null).Distinct().Take(5)));
            }
            catch
            {
                LoggerHelper.Error($"The search for \"{value}\" failed");
            }
        }

        public void Dispose()
        {
            _cancellationTokenSource?.Dispose();
        }

        public static void SetLastSearch(string lastSearch) => _lastNominatimSearch = lastSearch;
    }
}
