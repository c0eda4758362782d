/*
 * Wraps a command resolver so that it hands out only commands implementing ILicensedCommand whose
 * IsLicenseValid returns true; unknown keys and failed license checks yield null.
 */
using System;

namespace Brimeto.Sdk.UI
{
    public class DefaultLicensedCommandResolver : ILicensedCommandResolver
    {
        ICommandResolver _commandResolver;

        public DefaultLicensedCommandResolver(ICommandResolver commandResolver)
        {
            _commandResolver = commandResolver;
        }

        /// <inheritdoc />
        public TCommand GetLicensedCommand<TCommand>(string key) where TCommand : ILicensedCommand
        {
            var command = GetLicensedCommand(key);
            if(command != null && !(command is TCommand))
            {
                throw new InvalidCastException(string.Format("Cannot cast requested command {0} to type {1}.", command.GetType(), typeof(TCommand)));
            }
            return (TCommand)command;
        }

        public ILicensedCommand GetLicensedCommand(string key)
        {
            // With the default resolver, a key bound to a command that isn't an ILicensedCommand
            // throws InvalidCastException here instead of returning null.
            var cmd = _commandResolver.GetCommand<ILicensedCommand>(key);
            if (cmd == null)
            {
                return null;
            }
            // The license is checked on each lookup, not cached.
            if (!cmd.IsLicenseValid())
            {
                return null;
            }
            return cmd;
        }
    }
}
