using System.Threading.Tasks;
using CommonServiceLocator;
using Infrastructure.Localization;
using Prism.Events;
using Xunit;

namespace MDC2000.Tests
{
    // The markup extension (and so "Key".Localize()) needs PresentationFramework, absent under Mono, and only the
    // neutral resources ship, so lookups in another culture are not tested here.
    [Collection("ServiceLocator")]
    public class LocalizationTests
    {
        [Fact]
        public async Task LanguageChanged_ReachesLanguageController()
        {
            var events = new EventAggregator();
            ServiceLocator.SetLocatorProvider(() => new Locator(events));
            var raised = new TaskCompletionSource<bool>();
            LanguageController.Instance.LanguageChanged += _ => raised.TrySetResult(true);

            events.GetEvent<LanguageChanged>().Publish();

            // The controller listens on the UI thread: the aggregator posts to the context it was made on.
            Assert.Same(raised.Task, await Task.WhenAny(raised.Task, Task.Delay(20000)));
        }
    }
}
