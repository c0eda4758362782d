/*
 * Registers GpuComputer with Autofac as the IParallelComputer keyed by Backend.SharpDX, and
 * reports no external object SDK integrations. Inject ignores the product info and delegates to
 * InjectIsolated, which is static so the same registration can be made without an injector
 * instance.
 */
namespace Brimeto.Vce.ParallelComputer.SharpDX
{
    using System.Collections.Generic;
    using System.Linq;

    using Autofac;
    using Autofac.Builder;

    using Brimeto.Sdk.Interfaces.UI;
    using Brimeto.Vce.Interfaces;
    using Brimeto.Vce.Interfaces.ExternalObject;
    using Brimeto.Vce.ParallelComputer.Api;

    [DependencyInjector]
    [System.Runtime.InteropServices.Guid("57F0BAB0-C550-4DA5-82E7-D4BF5127012B")]
    public class DependencyInjector : IDependencyInjector
    {
        public IEnumerable<IExternalObjectSdkIntegration> GetExternalObjectSdkIntegrations()
        {
            return Enumerable.Empty<IExternalObjectSdkIntegration>();
        }

        public void Inject(ContainerBuilder containerBuilder, IProductInfoModel productInfo)
        {
            InjectIsolated(containerBuilder);
        }

        internal static void InjectIsolated(ContainerBuilder containerBuilder)
        {
            // Because the registration is keyed, consumers get this implementation only by
            // resolving IParallelComputer with the Backend.SharpDX key.
            containerBuilder.RegisterType<GpuComputer>()
                .Keyed<IParallelComputer>(Backend.SharpDX);
        }
    }
}
