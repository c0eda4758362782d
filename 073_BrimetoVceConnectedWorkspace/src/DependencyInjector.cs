/*
 * Registers the HTTP client, configuration, clients, repositories, reader, import service and
 * validator with an Autofac builder, each under the interfaces it implements, and contributes no
 * external object SDK integrations.
 */
namespace Brimeto.Vce.ConnectedWorkspace
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Runtime.InteropServices;
    using global::Autofac;
    using Brimeto.Sdk.Interfaces.UI;
    using Brimeto.Vce.ConnectedWorkspace.Clients;
    using Brimeto.Vce.ConnectedWorkspace.Services;
    using Brimeto.Vce.Interfaces;
    using Brimeto.Vce.Interfaces.ExternalObject;

    [DependencyInjectorAttribute]
    [Guid("70E56D48-C935-4490-97A1-872422E721A9")]
    public class DependencyInjector : IDependencyInjector
    {
        public IEnumerable<IExternalObjectSdkIntegration> GetExternalObjectSdkIntegrations()
        {
            // Returns an empty sequence, not null, so callers can enumerate it directly.
            return Enumerable.Empty<IExternalObjectSdkIntegration>();
        }
        public void Inject(ContainerBuilder containerBuilder, IProductInfoModel productInfo)
        {
            // Gives a new HttpClient on each resolution, exposed under its concrete type.
            containerBuilder.Register(c => new HttpClient()).As<HttpClient>();
            // One shared instance suffices because the configuration reads its setting on each
            // access.
            containerBuilder.RegisterType<ConnectedWorkspaceConfiguration>().AsImplementedInterfaces().SingleInstance();
            // These use Autofac's default lifetime, so each resolution gets a fresh instance.
            containerBuilder.RegisterType<DataCollectionWorkspaceRepository>().AsImplementedInterfaces();
            containerBuilder.RegisterType<DataCollectionWorkspaceClient>().AsImplementedInterfaces();
            containerBuilder.RegisterType<FileDownloadClient>().AsImplementedInterfaces();
            containerBuilder.RegisterType<RootDataFileReader>().AsImplementedInterfaces();
            containerBuilder.RegisterType<ProjectJobDownloadRepository>().AsImplementedInterfaces();
            containerBuilder.RegisterType<DataCollectionImportService>().AsImplementedInterfaces();
            containerBuilder.RegisterType<ProjectJobInfoRepository>().AsImplementedInterfaces();
            containerBuilder.RegisterType<RemoteFileImportValidator>().AsImplementedInterfaces();
        }
    }
}
