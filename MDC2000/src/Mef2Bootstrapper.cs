using System;
using System.Collections.Generic;
using System.Composition.Convention;
using System.Composition.Hosting;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using CommonServiceLocator;
using Infrastructure.Common;
using Prism.Events;
using Prism.Modularity;
using Prism.Regions;
using Telerik.Windows.Controls;

namespace MDC2000
{
    /// <summary>
    /// Builds the MEF 2 container over every part assembly, with the Prism services no part
    /// exports, and hands out the shell and the modules.
    /// </summary>
    public abstract class Mef2Bootstrapper
    {
        /// <summary>
        /// The assemblies whose types make up the container.
        /// </summary>
        private static readonly string[] PartAssemblyNames =
        {
            "IprsHandler", "Infrastructure.Localization", "Infrastructure.Common", "Proxies.ProxyServices",
            "Infrastructure.Persistence", "BusinessModules.StorageUpgradeModule", "Infrastructure.Authentication",
            "BusinessModules.SessionModule", "BusinessModules.ChatModule", "BusinessModules.ContactsModule",
            "BusinessModules.LoneWorker", "BusinessModules.MapModule", "BusinessModules.SosModule",
            "BusinessModules.VideoModule", "BusinessModules.WfmModule", "BusinessModules.RecordingManagerModule",
            "MDC2000",
        };

        protected CompositionHost Container { get; private set; }

        protected ConventionBuilder Builder { get; } = new ConventionBuilder();

        /// <summary>
        /// Every module, made on first use; they are shared, so each read gives the same instances.
        /// </summary>
        protected IEnumerable<IModule> Modules => Container.GetExports<IModule>();

        protected DependencyObject Shell { get; set; }

        public void Run()
        {
            Run(true);
        }

        public abstract void Run(bool runWithDefaultConfiguration);

        protected virtual DependencyObject CreateShell()
        {
            return null;
        }

        protected virtual void InitializeShell()
        {
        }

        /// <summary>
        /// The modules carry no export attributes: each is exported as IModule and as itself, one
        /// shared instance for both; so is every view model, with its first constructor. The Prism
        /// services are shared parts too.
        /// </summary>
        protected virtual void ConfigureConventions()
        {
            Builder.ForTypesDerivedFrom<IModule>().Export<IModule>().Export().Shared();
            Builder.ForType<EventAggregator>().Export<IEventAggregator>().Shared();
            Builder.ForType<RegionManager>().Export<IRegionManager>().Shared();
            Builder.ForType<RegionBehaviorFactory>().Export<IRegionBehaviorFactory>().Shared();
            Builder.ForType<RegionAdapterMappings>().Export().Shared();

            ((PartConventionBuilder)Builder.ForTypesDerivedFrom<BaseViewModel>()).SelectConstructor(c => c.FirstOrDefault())
                .Export()
                .Export<BaseViewModel>()
                .ExportInterfaces()
                .Shared();
        }

        /// <summary>
        /// Runs on the UI thread: the event aggregator is made here so that UIThread subscribers are
        /// posted to this thread.
        /// </summary>
        protected Task InitAsync()
        {
            ConfigureConventions();
            Container = CreateContainer(Builder);

            Container.GetExport<IEventAggregator>();
            var behaviorFactory = Container.GetExport<IRegionBehaviorFactory>();
            var mappings = Container.GetExport<RegionAdapterMappings>();
            mappings.RegisterMapping(typeof(ContentControl), new ContentControlRegionAdapter(behaviorFactory));
            mappings.RegisterMapping(typeof(ItemsControl), new ItemsControlRegionAdapter(behaviorFactory));
            mappings.RegisterMapping(typeof(Selector), new SelectorRegionAdapter(behaviorFactory));
            mappings.RegisterMapping(typeof(RadPaneGroup), Container.GetExport<RadPaneGroupRegionAdapter>());

            return Task.CompletedTask;
        }

        /// <summary>
        /// The container over the part assemblies and the Prism services, also set as the service
        /// locator, which localization reads before anything else. partsOf picks an assembly's part
        /// types (default: all of them, as WithAssemblies takes them).
        /// </summary>
        protected static CompositionHost CreateContainer(ConventionBuilder conventions, Func<Assembly, IEnumerable<Type>> partsOf = null)
        {
            var prismParts = new[] { typeof(EventAggregator), typeof(RegionManager), typeof(RegionBehaviorFactory), typeof(RegionAdapterMappings) };
            var container = new ContainerConfiguration()
                .WithParts(PartAssemblyNames.Select(Assembly.Load).SelectMany(partsOf ?? (a => a.DefinedTypes.Select(t => t.AsType()))), conventions)
                .WithParts(prismParts, conventions)
                .CreateContainer();

            Mef2ServiceLocator.Host = container;
            ServiceLocator.SetLocatorProvider(() => new Mef2ServiceLocator());
            return container;
        }
    }
}
