/*
 * Turns filtering requests from a Telerik auto-complete control into throttled asynchronous place
 * lookups. FindMatchingItems only posts the typed text into a buffer. The constructor's pipeline
 * reads that buffer as an observable and waits until 750 ms pass with no newer text. It then
 * passes the latest text to Autocomplete on the dispatcher. Autocomplete awaits the provider and
 * raises ItemsFound with the response. One cancellation token is shared by the subscription and
 * each provider request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks.Dataflow;
using BusinessModules.MapModule.Providers;
using Infrastructure.Common.Helpers;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Primitives;

namespace BusinessModules.MapModule.Controls
{
    public class GoogleAutocompleteFilteringBehavior : IFilteringBehavior, IAsyncItemSearch, IValueRetriever, IDisposable
    {
        private readonly CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
        private readonly BufferBlock<string> autocompleteRequests = new BufferBlock<string>();

        private readonly GoogleAutocompleteProvider provider = new GoogleAutocompleteProvider("YOUR_GOOGLE_API_KEY");
        public GoogleAutocompleteFilteringBehavior()
        {
            autocompleteRequests
                .AsObservable()
                .Throttle(TimeSpan.FromMilliseconds(750))
                .ObserveOnDispatcher()
                .Subscribe(Autocomplete, cancellationTokenSource.Token);
        }

        public IEnumerable<object> FindMatchingItems(string searchText, IList items, IEnumerable<object> escapedItems, string textSearchPath, TextSearchMode textSearchMode)
        {
            LoggerHelper.Debug($"lookup request for \"{searchText}\"");
            autocompleteRequests.Post(searchText);
            // Matches are never returned here; they arrive later through ItemsFound once the
            // throttled lookup completes.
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

        public async void Autocomplete(string value)
        {
            LoggerHelper.Debug($"lookup started for \"{value}\"");

            // Blank or whitespace-only text sends no request and raises no ItemsFound.
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }

            try
            {
                var response = await provider.GetPredictionsAsync(value, cancellationTokenSource.Token);

                // The event is raised with a null sender, and the whole provider response becomes
                // the event's items.
                ItemsFound?.Invoke(null, new AsyncItemSearchEventArgs(response));
            }
            catch
            {
            }
        }

        public event EventHandler<AsyncItemSearchEventArgs> ItemsFound;

        public void Dispose()
        {
            cancellationTokenSource?.Dispose();
        }
    }
}
