using System.Composition.Convention;
using System.Composition.Hosting;
using System.Linq;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Authentication;
using Infrastructure.Common.Interfaces.Services;
using MDC2000;
using Xunit;

namespace MDC2000.Tests
{
    /// <summary>
    /// The program's container, built as Mef2Bootstrapper builds it (its conventions, TornadoBootstrapper's view
    /// model convention, every part assembly), without the WPF half of InitAsync.
    /// </summary>
    public class StartupTests
    {
        private sealed class ContainerOnly : Mef2Bootstrapper
        {
            public override void Run(bool runWithDefaultConfiguration)
            {
            }

            public CompositionHost Build()
            {
                ConfigureConventions();
                return CreateContainer(Builder);
            }

            // The same convention TornadoBootstrapper adds (that class holds a WPF window, so it cannot load here).
            protected override void ConfigureConventions()
            {
                base.ConfigureConventions();
                ((PartConventionBuilder)Builder.ForTypesDerivedFrom<BaseViewModel>()).SelectConstructor(c => c.FirstOrDefault())
                    .Export()
                    .Export<BaseViewModel>()
                    .ExportInterfaces()
                    .Shared();
            }
        }

        [Fact]
        public void Container_gives_one_shared_instance_of_each_service_the_shell_and_login_import()
        {
            var container = new ContainerOnly().Build();

            // GetExport throws when a contract has no export or more than one.
            Assert.Same(container.GetExport<IPTXService>(), container.GetExport<IPTXService>());
            Assert.NotNull(container.GetExport<IArchiveService>());
            Assert.NotNull(container.GetExport<IWfmProxyService>());
            Assert.NotNull(container.GetExport<ILwProxyService>());
            Assert.NotNull(container.GetExport<IITOService>());
            // The open-generic store export; UserProfileStoredDetails itself cannot be mapped under Mono (a WPF-typed member).
            Assert.NotNull(container.GetExport<IStorage<Site>>());
            Assert.Same(container.GetExport<IDispatcherInformationService>(), CommonServiceLocator.ServiceLocator.Current.GetInstance<IDispatcherInformationService>());
        }
    }
}
