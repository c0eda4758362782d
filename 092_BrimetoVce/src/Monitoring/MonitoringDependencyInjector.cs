/*
 * Registers three monitoring UI command controllers with an Autofac container builder. Each is
 * exposed under every interface it implements and shared as one instance per lifetime scope tagged
 * with Strings.wellKnownScopeModule. The class contributes no external-object SDK integrations.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Autofac;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Monitoring.ViewModel;

namespace Brimeto.Vce.Monitoring
{
    [Guid("D1576FCA-15A8-4FF1-AC79-770CC29A8C77")]
    [DependencyInjector]
    public class MonitoringDependencyInjector : IDependencyInjector
    {
        public void Inject(ContainerBuilder containerBuilder, IProductInfoModel productInfo)
        {
            containerBuilder.RegisterType<CreateMonitoringPointsUiCmdController>()
                .AsImplementedInterfaces().InstancePerMatchingLifetimeScope(Strings.wellKnownScopeModule);

            containerBuilder.RegisterType<ShowMonitoringReportUiCmdController>()
                .AsImplementedInterfaces().InstancePerMatchingLifetimeScope(Strings.wellKnownScopeModule);

            containerBuilder.RegisterType<AssignMonitoringProjectUiCmdController>()
                .AsImplementedInterfaces().InstancePerMatchingLifetimeScope(Strings.wellKnownScopeModule);
        }

        /// <summary>
        /// Returns an empty sequence rather than null, so callers can enumerate the result
        /// directly.
        /// </summary>
        public IEnumerable<IExternalObjectSdkIntegration> GetExternalObjectSdkIntegrations()
        {
            return Enumerable.Empty<IExternalObjectSdkIntegration>();
        }
    }
}
