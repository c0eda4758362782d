// Stand-in for Brimeto.Vce.Core.DelegatedStartup of the host application's SDK: a server startup made of delegates (services, then settings).
using System;
using System.ComponentModel.Design;

namespace Brimeto.Vce.Core
{
    public class DelegatedStartup
    {
        private readonly Action<ServiceContainer> configureContainer;
        private readonly Action<ServiceContainer> configureServices;
        private readonly Action<Server> configure;

        private DelegatedStartup(Action<ServiceContainer> configureContainer, Action<ServiceContainer> configureServices, Action<Server> configure)
        {
            this.configureContainer = configureContainer;
            this.configureServices = configureServices;
            this.configure = configure;
        }

        public static DelegatedStartup Create(Action<ServiceContainer> configureContainer, Action<ServiceContainer> configureServices, Action<Server> configure)
            => new DelegatedStartup(configureContainer, configureServices, configure);

        /// <summary>Fills the server's services, then lets the startup set the server up.</summary>
        public void Run(Server server)
        {
            configureContainer?.Invoke(server.Services);
            configureServices?.Invoke(server.Services);
            configure?.Invoke(server);
        }
    }
}
