// Stand-in for the host application's SDK: hands a connected service the settings of its most recent profile.
using System;
using Brimeto.Vce.Interfaces.Services;
using Brimeto.Vce.UI.Services;

namespace Brimeto.Vce.UI.UIManager
{
    public static class ExternalServiceManager
    {
        public static IExternalServiceSettings GetAuthenticationServices(Type serviceType)
        {
            return (IExternalServiceSettings)ExternalServiceProfileManager.LatestProfile(serviceType)?.Settings?.Clone();
        }
    }
}
