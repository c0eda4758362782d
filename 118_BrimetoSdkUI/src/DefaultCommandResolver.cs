/*
 * Builds and serves a case-insensitive registry of commands. PopulateCommands asks the scanner for
 * command types, has the factory create each one, and stores it under its lower-cased key; lookups
 * lower-case the requested key the same way. Until PopulateCommands runs, every lookup returns
 * null.
 */
using System;
using System.Collections.Generic;

using Brimeto.Vce.Core.Hosting;
using Brimeto.Vce.Interfaces;

namespace Brimeto.Sdk.UI
{
    public class DefaultCommandResolver : ICommandResolver
    {
        private IDictionary<string, IBaseCommand> _commands = new Dictionary<string, IBaseCommand>();

        private ICommandScanner _commandScanner;
        private ICommandFactory _commandFactory;

        public DefaultCommandResolver(ICommandScanner commandScanner, ICommandFactory commandFactory)
        {
            _commandScanner = commandScanner;
            _commandFactory = commandFactory;
        }

        /// <summary>
        /// Scans for command implementations and create commands for each
        /// </summary>
        public void PopulateCommands()
        {
            // Makes population happen once; if the scan yields no types, the dictionary stays
            // empty and a later call scans again.
            if(_commands.Count > 0)
            {
                // commands have already been populated, nothing to do here.
                return;
            }
            var cmdTypes = _commandScanner.GetCommandTypes();

            foreach (var cmdType in cmdTypes)
            {
                var cmd = _commandFactory.CreateCommand(cmdType);
                // Add throws ArgumentException when two commands share a key differing only in
                // case, such as "Open" and "open"; a null from the factory throws at cmd.Key.
                _commands.Add(cmd.Key.ToLower(), cmd);
            }
        }

        /// <inheritdoc />
        public TCommand GetCommand<TCommand>(string key) where TCommand : IBaseCommand
        {
            var command = GetCommand(key);
            // A missing key passes through as null; only a found command of the wrong type throws.
            if (command != null && !(command is TCommand))
            {
                throw new InvalidCastException(string.Format("Cannot cast requested command {0} to type {1}.", command.GetType(), typeof(TCommand)));
            }
            return (TCommand)command;
        }

        /// <inheritdoc />
        public IBaseCommand GetCommand(string key)
        {
            // A null key throws here rather than returning null.
            key = key.ToLower();
            if (!_commands.ContainsKey(key))
            {
                return null;
            }
            return _commands[key];
        }
    }
}
