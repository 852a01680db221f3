/*
 * Feeds suggestions to a Telerik autocomplete box asynchronously. Each text handed to the
 * filtering call goes into a buffer block, and an Rx pipeline waits for a 750 ms pause in typing.
 * It then switches to the dispatcher and calls Autocomplete with the latest text, which fetches
 * predictions from the provider and raises ItemsFound with them. The synchronous filtering call
 * returns nothing, so results reach the control only through that event.
 */
using BusinessModules.MapModule.Providers;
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
    public class GoogleAutocompleteFilteringBehavior : IFilteringBehavior, IAsyncItemSearch, IValueRetriever, IDisposable
    {
        private readonly CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
        private readonly BufferBlock<string> autocompleteRequests = new BufferBlock<string>();
        private readonly GoogleAutocompleteProvider provider = new GoogleAutocompleteProvider("YOUR_GOOGLE_API_KEY");

        public GoogleAutocompleteFilteringBehavior()
        {
            // Throttle drops every text that is followed by another within 750 ms, so typing "abc"
            // quickly yields one lookup for "abc". The subscription is tied to the source's token.
            autocompleteRequests.AsObservable()
               .Throttle(TimeSpan.FromMilliseconds(750))
               .ObserveOnDispatcher()
               .Subscribe(Autocomplete, cancellationTokenSource.Token);
        }

        public IEnumerable<object> FindMatchingItems(string searchText, IList items,
            IEnumerable<object> escapedItems, string textSearchPath,
            TextSearchMode textSearchMode)
        {
            LoggerHelper.Debug($"lookup request for \"{searchText}\"");

            autocompleteRequests.Post(searchText);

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

        /// <summary>
        /// Because the method is async void, no exception reaches the caller. Blank or whitespace
        /// text is skipped. Any exception from the lookup is caught and dropped, so no ItemsFound
        /// is raised for that text.
        /// </summary>
        public async void Autocomplete(string value)
        {
            LoggerHelper.Debug($"lookup started for \"{value}\"");
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }

            try
            {
                var predictions = await provider.GetPredictionsAsync(value, cancellationTokenSource.Token);

                ItemsFound?.Invoke(null, new AsyncItemSearchEventArgs(predictions));
            }
            catch
            { }
        }

        public void Dispose()
        {
            cancellationTokenSource?.Dispose();
        }
    }
}
