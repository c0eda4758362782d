// Stand-in for the host application's start, its dependency container: the host registers its own services, then
// runs every [DependencyInjector] class of the loaded assemblies (the parts and the assemblies they reference) for the
// running product, and opens its lifetime scopes down to the project's ("Contextual"), whose services the project
// resolves. The part's classes whose constructors ask for services are created from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autofac;
using Brimeto.DiskIO;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Host.Runner
{
    public partial class HostRunner
    {
        /// <summary>The tags of the host's lifetime scopes, outermost first: the office, the SDK's command platform, the
        /// session, the loaded workspace, the project ("Contextual") and the module scope the part's classes are made in.</summary>
        private static readonly object[] ScopeTags =
        {
            BrimetoOffice.LifetimeScope, "CoSelenium", SessionLifetimeScope.Tag, LifeTimeScopes.WorkSpaceLoaded, ProjectScopeTag, "Module"
        };

        public const string ProjectScopeTag = "Contextual";

        /// <summary>The running product, from the runner's settings (appSettings ProductName and ProductVersion).</summary>
        public IProductInfoModel ProductInfo { get; private set; }

        /// <summary>The host's container.</summary>
        public IContainer Container { get; private set; }

        /// <summary>The project's scope: Project.Services resolves from it.</summary>
        public ILifetimeScope ProjectScope { get; private set; }

        /// <summary>The innermost scope: the part's commands, importers and exporters take their services from it.</summary>
        public ILifetimeScope ModuleScope { get; private set; }

        /// <summary>Builds the host's container for the loaded parts and opens its scopes for the project.</summary>
        private void BuildContainer(IEnumerable<Assembly> parts)
        {
            ProductInfo = new RunnerProductInfo(ConfigurationHelper.AppSettings["ProductName"], ConfigurationHelper.AppSettings["ProductVersion"]);
            BrimetoOffice.TheOffice.ProductInfo = ProductInfo;
            AddHostServices();

            var builder = new ContainerBuilder();
            foreach (var service in Services)
                builder.RegisterInstance(service.Value).As(service.Key).ExternallyOwned();
            builder.RegisterInstance(ProductInfo).As<IProductInfoModel>();

            var seen = new HashSet<string>();
            foreach (var part in parts)
                LoadReferences(part, seen);
            // The loaded assemblies built on the host's SDK are the ones that can hold injectors.
            var sdk = typeof(IDependencyInjector).Assembly.GetName().Name;
            var loaded = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(r => r.Name == sdk));
            foreach (var type in loaded.SelectMany(TypesOf))
            {
                bool isInjector;
                try
                {
                    isInjector = type.IsClass && !type.IsAbstract && typeof(IDependencyInjector).IsAssignableFrom(type) && type.IsDefined(typeof(DependencyInjectorAttribute), false);
                }
                catch (TypeLoadException)
                {
                    continue;
                }
                if (!isInjector)
                    continue;
                try
                {
                    ((IDependencyInjector)Activator.CreateInstance(type)).Inject(builder, ProductInfo);
                }
                catch (Exception e)
                {
                    // A host logs an injector that fails and goes on with the others.
                    output.WriteLine("skipped " + type.FullName + ": " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e).Message);
                }
            }

            Container = builder.Build();
            initializers.Add(Container);
            ILifetimeScope scope = Container;
            foreach (var tag in ScopeTags)
            {
                scope = tag.Equals(ProjectScopeTag)
                    ? scope.BeginLifetimeScope(tag, b =>
                    {
                        // The project's own services.
                        b.RegisterInstance(Project).As<IProject>().As<Brimeto.Vce.Core.Components.Project>().As<UIProject>().ExternallyOwned();
                        b.Register(c => Brimeto.Vce.Scanning.SDEIntegration.Rendering.SegmentationManagerProvider.Provide(Project)).As<Brimeto.Vce.Interfaces.PointCloudIntegration.ISegmentationManager>().ExternallyOwned();
                    })
                    : scope.BeginLifetimeScope(tag);
                if (tag.Equals(ProjectScopeTag))
                    ProjectScope = scope;
            }
            ModuleScope = scope;
            Project.Services = new ScopeServiceProvider(ProjectScope);
        }

        /// <summary>The host's own services, where the caller has not put one of its own.</summary>
        private void AddHostServices()
        {
            var office = BrimetoOffice.TheOffice;
            var selection = new RunnerGlobalSelection();
            initializers.Add(selection);
            var images = new RunnerImageService();
            var hostServices = new Dictionary<Type, object>
            {
                [typeof(IClientSupport)] = new RunnerClientSupport(ProductInfo, (Brimeto.Sdk.UserInterfaces.IMessageBoxService)Services[typeof(Brimeto.Sdk.UserInterfaces.IMessageBoxService)], selection, images),
                [typeof(IGlobalSelection)] = selection,
                [typeof(IUiCommandProcessor)] = office.CommandProcessor,
                [typeof(IImageService)] = images,
                [typeof(Brimeto.Sdk.UserInterfaces.IRasterBitmapService)] = new Brimeto.Sdk.UserInterfaces.RasterBitmapService(),
                [typeof(Brimeto.Vce.Interfaces.PointCloud.IScanningWorkflowsAdapter)] = new Brimeto.Vce.Data.Scanning.ScanningWorkflowsAdapter(),
                [typeof(Brimeto.Vce.Services.BrimetoConnect.IBrimetoConnectService)] = new Brimeto.Vce.Services.BrimetoConnect.BrimetoConnectService(),
                [typeof(Brimeto.Vce.Services.Auth.IAuthenticator)] = new Brimeto.Vce.Services.Auth.Authenticator(),
                [typeof(Brimeto.Vce.Interfaces.Services.IPointCollectionService)] = new Brimeto.Vce.Interfaces.Services.PointCollectionService(),
                [typeof(Brimeto.Vce.Interfaces.Services.IPointWithCoordinateService)] = new Brimeto.Vce.Interfaces.Services.PointWithCoordinateService(),
                [typeof(Brimeto.Vce.Interfaces.Services.IRawDataService)] = new Brimeto.Vce.Interfaces.Services.RawDataService(),
                [typeof(Brimeto.Vce.Interfaces.Streams.IStreamReaderFactory)] = new Brimeto.Vce.Interfaces.Streams.StreamReaderFactory(),
            };
            foreach (var service in hostServices.Where(s => !Services.ContainsKey(s.Key)))
                Services[service.Key] = service.Value;

            // The server's services (what Server.TheServer.ResolveService finds) are the host's.
            foreach (var service in Services)
            {
                Server.TheServer.Services.RemoveService(service.Key);
                Server.TheServer.Services.AddService(service.Key, service.Value);
            }
            office.CommandProcessor.Register(RunnerCameraCommand.Key, () => new RunnerCameraCommand(output));
        }

        /// <summary>Loads the assemblies the part references that lie beside it, and theirs.</summary>
        private static void LoadReferences(Assembly assembly, HashSet<string> seen)
        {
            foreach (var reference in assembly.GetReferencedAssemblies().Where(r => seen.Add(r.Name)))
            {
                Assembly loaded;
                try
                {
                    loaded = Assembly.Load(reference);
                }
                catch (Exception e) when (e is System.IO.IOException || e is BadImageFormatException)
                {
                    continue;
                }
                if (!loaded.GlobalAssemblyCache)
                    LoadReferences(loaded, seen);
            }
        }

        /// <summary>Whether the host can hand a constructor a service of that type.</summary>
        private bool HasService(Type type) => Services.ContainsKey(type) || (ModuleScope?.IsRegistered(type) ?? false);

        private object GetService(Type type) => Services.TryGetValue(type, out var service) ? service : ModuleScope.Resolve(type);

        /// <summary>The project's view of a lifetime scope: the service registered for a type, or null.</summary>
        private sealed class ScopeServiceProvider : IServiceProvider
        {
            private readonly ILifetimeScope scope;

            public ScopeServiceProvider(ILifetimeScope scope) { this.scope = scope; }

            public object GetService(Type serviceType) => scope.ResolveOptional(serviceType);
        }
    }
}
