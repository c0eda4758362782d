/*
 * Registers a TemporaryObjectsViewer with Autofac as ITemporaryObjectsViewer, built from the
 * container's IUIProjectReadRepository, and adds no external object SDK integrations.
 */
using Autofac;
using Autofac.Builder;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.UI.UIManager.Services.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
namespace Brimeto.Vce.UI.ScanningCommands
{
    [DependencyInjectorAttribute]
    [Guid("AAABA131-6E86-4222-AEC5-345EF8B87B05")]
    public class TemporaryObjectsViewerInjector : IDependencyInjector
    {
        public void Inject(ContainerBuilder containerBuilder, IProductInfoModel productInfo)
        {
            // Each viewer is shared within its WorkSpaceLoaded-tagged scope, and Autofac fails the
            // resolve when no enclosing scope carries that tag.
            containerBuilder.Register(c => new TemporaryObjectsViewer(c.Resolve<IUIProjectReadRepository>()))
                .As<ITemporaryObjectsViewer>()
                .InstancePerMatchingLifetimeScope(LifeTimeScopes.WorkSpaceLoaded);
        }

        public IEnumerable<IExternalObjectSdkIntegration> GetExternalObjectSdkIntegrations()
        {
            // An empty sequence rather than null lets callers enumerate without a null check.
            return Enumerable.Empty<IExternalObjectSdkIntegration>();
        }
    }
}
