using System;
using System.Globalization;
using System.Threading.Tasks;
using CommonServiceLocator;
using Infrastructure.Localization;
using Prism.Events;
using Xunit;

namespace MDC2000.Tests
{
    // The markup extension (and so "Key".Localize()) needs PresentationFramework, absent under Mono:
    // these tests look keys up the way its GetLocalizedValue and the LocalizedResource properties do.
    [Collection("ServiceLocator")]
    public class LocalizationTests
    {
        [Fact]
        public async Task LanguageChanged_ReachesLanguageController_AndLookupsUseTheNewCulture()
        {
            var events = new EventAggregator();
            ServiceLocator.SetLocatorProvider(() => new Locator(events));
            var raised = new TaskCompletionSource<bool>();
            LanguageController.Instance.LanguageChanged += _ => raised.TrySetResult(true);
            var before = CultureInfo.DefaultThreadCurrentUICulture;
            try
            {
                CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("he");
                events.GetEvent<LanguageChanged>().Publish();

                // The controller listens on the UI thread: the aggregator posts to the context it was made on.
                Assert.Same(raised.Task, await Task.WhenAny(raised.Task, Task.Delay(20000)));
                Assert.Equal("Approve", LocalizedResource.ResourceManager.GetObject("SosListApprove_Btn", CultureInfo.DefaultThreadCurrentUICulture));
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentUICulture = before;
            }
        }
    }
}
