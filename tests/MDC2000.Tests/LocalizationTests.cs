using System;
using System.Collections.Generic;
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
        public void Keys_GiveTheirResxValues()
        {
            Assert.Equal("Approve", LocalizedResource.SosListApprove_Btn);
            Assert.Contains("you don't need to restart", LocalizedResource.RestartAfterSiteMoved_Message);
            Assert.Equal("Set\nRest", LocalizedResource.Rest_Lbl);
            // Keys whose text the code does not show give their own name.
            Assert.Equal("CallFailed_Title", LocalizedResource.CallFailed_Title);
            Assert.Equal("Geo-fence_Lbl", LocalizedResource.Geo_fence_Lbl);
            Assert.Equal("ShellRibbonPaneMapSectionHdr",
                LocalizedResource.ResourceManager.GetObject("ShellRibbonPaneMapSectionHdr", CultureInfo.DefaultThreadCurrentUICulture));
        }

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
                Assert.Same(raised.Task, await Task.WhenAny(raised.Task, Task.Delay(5000)));
                Assert.Equal("Approve", LocalizedResource.ResourceManager.GetObject("SosListApprove_Btn", CultureInfo.DefaultThreadCurrentUICulture));
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentUICulture = before;
            }
        }

        private class Locator : ServiceLocatorImplBase
        {
            private readonly IEventAggregator _events;
            public Locator(IEventAggregator events) => _events = events;
            protected override object DoGetInstance(Type serviceType, string key) =>
                serviceType == typeof(IEventAggregator) ? _events : throw new InvalidOperationException(serviceType.Name);
            protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => [DoGetInstance(serviceType, null)];
        }
    }
}
