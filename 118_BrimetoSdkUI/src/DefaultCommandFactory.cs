using System;

using Brimeto.Vce.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// A default Command Factory, uses the main apps service provider to create dependency injected commands.
    /// </summary>
    public class DefaultCommandFactory : ICommandFactory
    {
        IServer _server;

        public DefaultCommandFactory(IServer server)
        {
            _server = server;
        }

        public IBaseCommand CreateCommand(System.Type commandType)
        {
            return ActivatorUtilities.CreateInstance(_server.ServiceProvider, commandType) as IBaseCommand;
        }
    }
}
