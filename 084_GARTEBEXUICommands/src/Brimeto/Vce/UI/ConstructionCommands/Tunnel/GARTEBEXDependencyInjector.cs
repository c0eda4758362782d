/*
 * Registers GARTEBEXClientSupport with Autofac as the INTJVClientSupport service, one instance per
 * session scope, and contributes no external-object SDK integrations.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Autofac;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.UI.Commands.ClientSupport;
using GARTEBEX.ViewModel.Interfaces;
using GARTEBEX.UI.Commands.ClientSupport;

namespace Brimeto.Vce.UI.ConstructionCommands.Tunnel
{
    [Guid("A94405CE-C890-40FF-8A21-7323AC9895E7")]	//	"GARTEBEXDependencyInjector"
    [DependencyInjector]
    public class GARTEBEXDependencyInjector : IDependencyInjector
	{
        public IEnumerable<IExternalObjectSdkIntegration> GetExternalObjectSdkIntegrations()
        {
            // Returns an empty sequence rather than null, so callers can enumerate it directly.
            return Enumerable.Empty<IExternalObjectSdkIntegration>();
        }

        public void Inject(ContainerBuilder containerBuilder, IProductInfoModel productInfo)
        {
            // Every resolve within the same session-tagged scope or its children shares one
            // instance; Autofac throws when no tagged scope encloses the resolve.
            containerBuilder.RegisterType<GARTEBEXClientSupport>()
                .As<INTJVClientSupport>()
                .InstancePerMatchingLifetimeScope(SessionLifetimeScope.Tag);
        }
    }
}
