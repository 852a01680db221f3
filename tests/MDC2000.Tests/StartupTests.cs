using System;
using System.Composition;
using System.Composition.Convention;
using System.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Storage;
using MDC2000;
using Xunit;

namespace MDC2000.Tests
{
    /// <summary>
    /// The program's container, built by Mef2Bootstrapper's own conventions and CreateContainer over every part
    /// assembly, without the WPF half of InitAsync (TornadoBootstrapper holds a WPF window, so it cannot load here).
    /// </summary>
    public class StartupTests
    {
        private sealed class ContainerOnly : Mef2Bootstrapper
        {
            public override void Run(bool runWithDefaultConfiguration)
            {
            }

            // CreateContainer over the types Mono can load: the part assemblies' types built on
            // PresentationCore/PresentationFramework (absent here) would fail the container's type inspection.
            public CompositionHost Build()
            {
                ConfigureConventions();
                return CreateContainer(Builder, a => TypesHere(a).Where(LoadsHere));
            }

            private static Type[] TypesHere(Assembly assembly)
            {
                try
                {
                    return assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    return e.Types.Where(t => t != null).ToArray();
                }
            }

            private static bool LoadsHere(Type type)
            {
                try
                {
                    typeof(Prism.Modularity.IModule).IsAssignableFrom(type);
                    if (type.IsClass && !type.IsAbstract)
                    {
                        _ = type.GetTypeInfo().DeclaredConstructors.ToList();
                        _ = type.GetTypeInfo().DeclaredProperties.ToList();
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        // Under Mono, inspecting the WPF-bound types (UserInteractionHelper among them) leaves their methods unusable
        // for the rest of the process: Mono shares an assembly's types between domains that load it from the same
        // file. So the container is built in a domain of its own over a copy of the output folder.
        [Fact]
        public void Container_gives_one_shared_instance_of_each_service_the_shell_and_login_import()
        {
            var bin = Path.GetDirectoryName(typeof(StartupTests).Assembly.Location);
            var copy = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mdc-startup-" + Guid.NewGuid().ToString("N"))).FullName;
            foreach (var file in Directory.GetFiles(bin))
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            var domain = AppDomain.CreateDomain(nameof(StartupTests), null, new AppDomainSetup { ApplicationBase = copy, ConfigurationFile = Path.Combine(copy, Path.GetFileName(typeof(StartupTests).Assembly.Location) + ".config") });
            try
            {
                domain.DoCallBack(BuildAndResolve);
            }
            finally
            {
                AppDomain.Unload(domain);
                try { Directory.Delete(copy, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            }
        }

        private static void BuildAndResolve()
        {
            var container = new ContainerOnly().Build();

            // GetExport throws when a contract has no export or more than one.
            Assert.Same(container.GetExport<IPTXService>(), container.GetExport<IPTXService>());
            Assert.NotNull(container.GetExport<IArchiveService>());
            Assert.NotNull(container.GetExport<IWfmProxyService>());
            Assert.NotNull(container.GetExport<ILwProxyService>());
            Assert.NotNull(container.GetExport<IITOService>());
            // A factory only: the store itself cannot be made under Mono (UserProfileStoredDetails has a WPF-typed member).
            Assert.NotNull(container.GetExport<ExportFactory<IStorage<UserProfileStoredDetails>>>());
            Assert.Same(container.GetExport<IDispatcherInformationService>(), CommonServiceLocator.ServiceLocator.Current.GetInstance<IDispatcherInformationService>());
            // Imports RequestToTalkViewModel, which only the view-model convention exports.
            Assert.NotNull(container.GetExport<ISessionManagerPrismService>());
        }
    }
}
