/*
 * Runs a command by key: resolves it, adapts it with ToLegacyExecuteCommand and passes the
 * parameters through as one array.
 */
using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// A simple command processor
    /// </summary>
    public class DefaultExecuteCommandProcessor : IExecuteCommandProcessor
    {
        private ICommandResolver _commandResolver;

        public DefaultExecuteCommandProcessor(ICommandResolver commandResolver)
        {
            _commandResolver = commandResolver;
        }

        public void ExecuteCommand(string command, params object[] @params)
        {
            var baseCommand = _commandResolver.GetCommand(command);
            // An unknown key throws KeyNotFoundException here, whereas the resolver itself returns
            // null.
            if (baseCommand == null)
            {
                throw new KeyNotFoundException(string.Format("A command with key '{0}' not found", command));
            }
            var legacyCommand = BaseCommandExtensions.ToLegacyExecuteCommand(baseCommand);
            legacyCommand.Execute(@params);
        }
    }
}
