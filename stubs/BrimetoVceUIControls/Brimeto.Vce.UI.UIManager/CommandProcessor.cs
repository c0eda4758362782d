// Stand-in for Brimeto.Vce.UI.UIManager.CommandProcessor of the host application's SDK: a plain in-memory version with only the members the parts call.
// It is the UI SDK's IUiCommandProcessor (118), which the parts take it as. The commands it makes (CommandBase) sit in this
// assembly too; callers take them as the interfaces they need (IUiCommand, ICommand), so CreateCommand hands them on as dynamic.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Vce.UI.UIManager
{
    /// <summary>The registered commands, by key; runs one by its key.</summary>
    public class CommandProcessor : IUiCommandProcessor
    {
        private readonly Dictionary<string, Func<object>> factories = new Dictionary<string, Func<object>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Raised before and after a command runs, with the command.</summary>
        public event CommandUiEventHandler BeforeCommand;
        public event CommandUiEventHandler AfterCommand;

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
            BeforeCommand?.Invoke(command as IUiCommand);
            ((dynamic)command).Execute(parameters);
            AfterCommand?.Invoke(command as IUiCommand);
            return true;
        }
    

        /// <summary>The key of the command whose panel is in use; none in the stand-in, which runs each command to its end.</summary>
        public string ActiveCommand { get; set; }

        /// <summary>Runs the command with these parameters; the stand-in keeps no list of recent commands.</summary>
        public void ExecuteCommand(string command, bool showInRecentCommands, params object[] @params) => ExecuteCommand(command, @params);

        void IExecuteCommandProcessor.ExecuteCommand(string command, params object[] @params) => ExecuteCommand(command, @params);

        /// <summary>Runs a command line: its first word is the command's key, the rest its parameters.</summary>
        public void ExecuteCommandLine(string commandLine, bool showInRecentCommands)
        {
            var words = (commandLine ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0) ExecuteCommand(words[0], words.Skip(1).Cast<object>().ToArray());
        }

        public eCommandResult ExecutePreProcessCommand(string command, bool showInRecentCommands, object initializationObject, params object[] @params)
            => ExecuteCommand(command, @params) ? eCommandResult.OK : eCommandResult.NotExecuted;

        public ePostProcessResult ExecutePostProcessCommand(string command, bool showInRecentCommands, object initializationObject, params object[] @params)
        {
            ExecuteCommand(command, @params);
            return ePostProcessResult.NotExecuted;
        }

        public void ExecuteMidProcessCommand(string command, bool showInRecentCommands, object initializationObject, params object[] @params) => ExecuteCommand(command, @params);

        public string LocalLinkPrefix => "local:";

        IUiCommand IUiCommandProcessor.CreateCommand(string key) => CreateCommand(key) as IUiCommand;

        IDictionary<string, IUiCommand> IUiCommandProcessor.CommandList => new Commands(this);

        string IUiCommandProcessor.ActiveCommand => ActiveCommand;

        public event CommandUiLogEventHandler LogCommand;
        public event CommandUiEventHandler CommandAdded;

        public void OnLogCommand(IUiCommand Command, CommandUiLogArgs LogSettings) => LogCommand?.Invoke(Command, LogSettings);

        /// <summary>Registers these commands under their keys.</summary>
        public void InitializeCommands(IEnumerable<IUiCommand> commands)
        {
            foreach (var command in commands) AddCommand(command, false);
        }

        public bool CheckLicense(IUiCommand command) => command.IsLicenseValid();

        /// <summary>Registers the command under its key; false when a command has that key already.</summary>
        public bool AddCommand(IUiCommand cmd, bool callCmdAdded)
        {
            if (factories.ContainsKey(cmd.Key)) return false;
            Register(cmd.Key, () => cmd);
            if (!callCmdAdded) CallCmdAdded(cmd);
            return true;
        }

        public void CallCmdAdded(IUiCommand cmd) => CommandAdded?.Invoke(cmd);

        private readonly List<KeyValuePair<string, object[]>> buffered = new List<KeyValuePair<string, object[]>>();
        private bool buffering;

        /// <summary>While buffering, the command waits for <see cref="ExecutedBufferedCommands"/>; otherwise it runs now (a host
        /// command the stand-in does not have, such as the run views' camera reset, is not run).</summary>
        public void DelayCommand(string commandKey, params object[] @params)
        {
            if (buffering) buffered.Add(new KeyValuePair<string, object[]>(commandKey, @params));
            else if (factories.ContainsKey(commandKey)) ExecuteCommand(commandKey, @params);
        }

        public void BeginBuffering() => buffering = true;

        public void EndBuffering() => buffering = false;

        public void ExecutedBufferedCommands()
        {
            var held = buffered.ToList();
            buffered.Clear();
            foreach (var c in held) ExecuteCommand(c.Key, c.Value);
        }

        /// <summary>The stand-in runs each command to its end, so a new one may always start.</summary>
        public bool CanExecuteNewCommand() => true;

        public void ExecuteCommandViaBeginInvoke(Delegate d, object[] o) => d.DynamicInvoke(o);

        public TCommand GetCommand<TCommand>(string key) where TCommand : IBaseCommand => (TCommand)GetCommand(key);

        public IBaseCommand GetCommand(string key) => CreateCommand(key) as IBaseCommand;

        /// <summary>Registers a debugging command that runs the given action.</summary>
        public void AddDebugCommand(string key, Func<IServiceProvider, Action<object>> executeMethod)
            => debugCommands[key] = executeMethod;

        private readonly Dictionary<string, Func<IServiceProvider, Action<object>>> debugCommands = new Dictionary<string, Func<IServiceProvider, Action<object>>>();

        /// <summary>The registered commands as the UI SDK's dictionary: each made when it is looked up.</summary>
        private sealed class Commands : IDictionary<string, IUiCommand>
        {
            private readonly CommandProcessor processor;
            public Commands(CommandProcessor processor) { this.processor = processor; }

            public IUiCommand this[string key]
            {
                get => TryGetValue(key, out var c) ? c : throw new KeyNotFoundException(key);
                set => processor.Register(key, () => value);
            }
            public ICollection<string> Keys => processor.factories.Keys.ToList();
            public ICollection<IUiCommand> Values => Keys.Select(k => this[k]).ToList();
            public int Count => processor.factories.Count;
            public bool IsReadOnly => false;
            public void Add(string key, IUiCommand value) => processor.Register(key, () => value);
            public void Add(KeyValuePair<string, IUiCommand> item) => Add(item.Key, item.Value);
            public void Clear() => processor.factories.Clear();
            public bool Contains(KeyValuePair<string, IUiCommand> item) => ContainsKey(item.Key);
            public bool ContainsKey(string key) => processor.factories.ContainsKey(key);
            public void CopyTo(KeyValuePair<string, IUiCommand>[] array, int arrayIndex) => this.ToList().CopyTo(array, arrayIndex);
            public bool Remove(string key) => processor.factories.Remove(key);
            public bool Remove(KeyValuePair<string, IUiCommand> item) => Remove(item.Key);
            public bool TryGetValue(string key, out IUiCommand value)
            {
                value = processor.factories.TryGetValue(key, out var f) ? f() as IUiCommand : null;
                return value != null;
            }
            public IEnumerator<KeyValuePair<string, IUiCommand>> GetEnumerator()
                => Keys.Select(k => new KeyValuePair<string, IUiCommand>(k, this[k])).GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        /// <summary>Tells the command prompt what to do with the running command: the stand-in runs each command to its end,
        /// so none is running to cancel and the active command is cleared.</summary>
        public void ExecuteCommand(ExecuteCommandPromptType prompt)
        {
            if (prompt == ExecuteCommandPromptType.CancelCommand)
                ActiveCommand = null;
        }

        /// <summary>Runs the command (the stand-in runs every command to its end).</summary>
        public void ExecuteCommand(string command, bool waitUntilFinished) => ExecuteCommand(command, new object[0]);
    }
}
