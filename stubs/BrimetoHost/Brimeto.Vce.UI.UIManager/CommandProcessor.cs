// Stand-in for Brimeto.Vce.UI.UIManager.CommandProcessor of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.UI.UIManager
{
    /// <summary>The registered commands, by key; runs one by its key.</summary>
    public class CommandProcessor
    {
        private readonly Dictionary<string, Func<Brimeto.Vce.UI.BaseCommands.CommandBase>> factories = new Dictionary<string, Func<Brimeto.Vce.UI.BaseCommands.CommandBase>>(StringComparer.OrdinalIgnoreCase);

        public event EventHandler<CommandEventArgs> BeforeCommand;
        public event EventHandler<CommandEventArgs> AfterCommand;

        public IEnumerable<string> CommandList => factories.Keys.ToList();

        public void Register(string key, Func<Brimeto.Vce.UI.BaseCommands.CommandBase> factory) => factories[key] = factory;

        public Brimeto.Vce.UI.BaseCommands.CommandBase CreateCommand(string key)
            => factories.TryGetValue(key, out var f) ? f() : null;

        /// <summary>Runs the command: it runs only when its licence check passes.</summary>
        public bool ExecuteCommand(string key, params object[] parameters)
        {
            var command = CreateCommand(key);
            if (command == null) throw new KeyNotFoundException("No command is registered under the key " + key);
            if (!command.IsLicenseValid()) return false;
            BeforeCommand?.Invoke(this, new CommandEventArgs(key));
            command.Execute(parameters);
            AfterCommand?.Invoke(this, new CommandEventArgs(key));
            return true;
        }
    }
}
