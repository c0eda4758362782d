// Stand-in for Brimeto.Vce.Core.Server of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.License;

namespace Brimeto.Vce.Core
{
    /// <summary>The host's server object: it gives the licence service.</summary>
    public class Server : ILicenseServer, IManageLifetimeScope
    {
        private readonly ILicenseServer license = new LicenseServer();

        public static Server TheServer { get; } = new Server();

        public bool CanUseFeature(params Feature[] features) => license.CanUseFeature(features);
        public bool CanUseFeature(Feature feature) => license.CanUseFeature(feature);
        /// <summary>The host's services; the runner and tests add the ones a part asks for.</summary>
        public System.ComponentModel.Design.ServiceContainer Services { get; } = new System.ComponentModel.Design.ServiceContainer();
        public IServiceProvider ServiceProvider => Services;
    }
}
