// Helpers the test classes share: a service locator over given services, an event aggregator whose UIThread
// subscribers run inline, the dispatcher's signed-in details, and interface fakes built on RealProxy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using BusinessModules.ContactsModule.Services;
using CommonServiceLocator;
using Infrastructure.Authentication.Services;
using Infrastructure.Common.Interfaces.Authentication;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Storage;
using Prism.Events;
using Proxies.ProxyServices.PTX;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace MDC2000.Tests
{
    internal static class TestSupport
    {
        // The aggregator of the whole run: the process-wide singletons made below keep it, so tests of
        // them publish and subscribe on it (and unsubscribe when done).
        public static readonly EventAggregator Shared = NewEvents();

        // PTXContact and PTXContactGroup take the stats service from the locator once, when first used,
        // and the contacts hub its services, as the program does once its container is up; this makes
        // them before any test can touch them, whatever the order.
        [ModuleInitializer]
        internal static void ResolveSingletonsOnce()
        {
            ServiceLocator.SetLocatorProvider(() => new Locator(Shared, new NoStats()));
            RuntimeHelpers.RunClassConstructor(typeof(PTXContact).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PTXContactGroup).TypeHandle);
            _ = ContactsModuleDataProvider.Instance;
        }

        // Made with no synchronization context current, so UIThread subscribers run inline; the
        // locator then serves it and the given services.
        public static EventAggregator Events(params object[] services)
        {
            var events = NewEvents();
            ServiceLocator.SetLocatorProvider(() => new Locator([events, .. services]));
            return events;
        }

        private static EventAggregator NewEvents()
        {
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            var events = new EventAggregator();
            SynchronizationContext.SetSynchronizationContext(context);
            return events;
        }

        public static DispatcherInformationService Dispatcher(IEventAggregator events) => new DispatcherInformationService(events)
        {
            StoredDetails = new UserProfileStoredDetails { UserSipName = "disp", Password = "pw", Site = new Site() }
        };

        // A T whose calls go to answer; where it answers null, the call returns its type's default.
        public static T Fake<T>(Func<IMethodCallMessage, object> answer) => (T)new FakeProxy(typeof(T), answer).GetTransparentProxy();

        private sealed class FakeProxy(Type type, Func<IMethodCallMessage, object> answer) : RealProxy(type)
        {
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var type = ((MethodInfo)call.MethodBase).ReturnType;
                var ret = answer(call) ?? (type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null);
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }
        }
    }

    internal sealed class Locator(params object[] services) : ServiceLocatorImplBase
    {
        protected override object DoGetInstance(Type serviceType, string key) =>
            services.FirstOrDefault(serviceType.IsInstanceOfType) ?? throw new InvalidOperationException(serviceType.Name);
        protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => services.Where(serviceType.IsInstanceOfType);
    }

    internal sealed class NoStats : IContactStatsStorageService
    {
        public IUsageStats GetForContact(ulong id) => null;
        public IUsageStats GetForGroup(ulong id) => null;
    }
}
