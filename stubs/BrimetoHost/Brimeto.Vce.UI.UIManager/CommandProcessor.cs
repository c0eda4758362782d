// Stand-in for Brimeto.Vce.UI.UIManager.CommandProcessor of the host application's SDK: a plain in-memory version with only the members the parts call.
// The commands it makes (CommandBase) sit in stubs/BrimetoVceUIControls, above the UI SDK; callers take them as the
// interfaces they need (IUiCommand, ICommand), so CreateCommand hands them on as dynamic.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.UI.UIManager
{
    /// <summary>The registered commands, by key; runs one by its key.</summary>
    public class CommandProcessor
    {
        private readonly Dictionary<string, Func<object>> factories = new Dictionary<string, Func<object>>(StringComparer.OrdinalIgnoreCase);

        public event EventHandler<CommandEventArgs> BeforeCommand;
        public event EventHandler<CommandEventArgs> AfterCommand;

        public CommandCollection CommandList => new CommandCollection(factories.Keys.ToList(), key => CreateCommand(key));

        public void Register(string key, Func<object> factory) => factories[key] = factory;

        public dynamic CreateCommand(string key)
            => factories.TryGetValue(key, out var f) ? f() : null;

        /// <summary>Runs the command: it runs only when its licence check passes.</summary>
        public bool ExecuteCommand(string key, params object[] parameters)
        {
            object command = CreateCommand(key);
            if (command == null) throw new KeyNotFoundException("No command is registered under the key " + key);
            if (!((Brimeto.Vce.License.ILicense)command).IsLicenseValid()) return false;
            BeforeCommand?.Invoke(this, new CommandEventArgs(key));
            ((dynamic)command).Execute(parameters);
            AfterCommand?.Invoke(this, new CommandEventArgs(key));
            return true;
        }
    

        /// <summary>The key of the command whose panel is in use; none in the stand-in, which runs each command to its end.</summary>
        public string ActiveCommand { get; set; }

        /// <summary>Runs the command with its parameters once the application is next idle (a host command the stand-in
        /// does not have, such as the run views' camera reset, is not run).</summary>
        public void DelayCommand(string key, params object[] parameters)
        {
            System.EventHandler run = null;
            run = (s, e) =>
            {
                System.Windows.Forms.Application.Idle -= run;
                if (System.Linq.Enumerable.Contains(CommandList, key, System.StringComparer.OrdinalIgnoreCase))
                    ExecuteCommand(key, parameters);
            };
            System.Windows.Forms.Application.Idle += run;
        }
    }
}
