using System.Collections.Generic;
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Resolves, runs, buffers and logs UI commands by key.
    /// </summary>
    public interface IUiCommandProcessor : IExecuteCommandProcessor, ICommandResolver, IDebugCommandRepository
    {
        /// <summary>
        /// Runs a whole command line; showInRecentCommands decides whether it is listed in recent
        /// commands.
        /// </summary>
        void ExecuteCommandLine(string commandLine, bool showInRecentCommands);

        // IMPORTANT: The showInRecentCommand parameter only applies to TraceImport for PL1.0.0 and PL3.0.  It
        //     has no function for other usages - generally don't call with it =true except for TraceImport.
        void ExecuteCommand(string command, bool showInRecentCommands, params object[] @params);

        /// <summary>
        /// The pre-, post- and mid-process forms run the matching command stage with an
        /// initialization object, and the pre- and post-process forms report a stage result.
        /// </summary>
        eCommandResult ExecutePreProcessCommand(string command, bool showInRecentCommands, object initializationObject, params object[] @params);
        /// <summary>
        /// Runs the post-process stage and returns its result.
        /// </summary>
        ePostProcessResult ExecutePostProcessCommand(string command, bool showInRecentCommands, object initializationObject, params object[] @params);
        /// <summary>
        /// Runs the mid-process stage; this form returns nothing.
        /// </summary>
        void ExecuteMidProcessCommand(string command, bool showInRecentCommands, object initializationObject, params object[] @params);

        /// <summary>
        /// The prefix that marks a local link in a command line.
        /// </summary>
        string LocalLinkPrefix { get; }
        /// <summary>
        /// Creates a command instance for the given key.
        /// </summary>
        IUiCommand CreateCommand(string key);
        /// <summary>
        /// CommandList maps command keys to commands and is filled only after InitializeCommands
        /// has run.
        /// </summary>
        IDictionary<string, IUiCommand> CommandList { get; }
        /// <summary>
        /// The key of the command now running.
        /// </summary>
        string ActiveCommand { get; }
        /// <summary>
        /// Raises LogCommand for the given command with its log settings.
        /// </summary>
        void OnLogCommand(IUiCommand Command, CommandUiLogArgs LogSettings);

        /// <summary>
        /// BeforeCommand and AfterCommand are raised around the running of a command.
        /// </summary>
        event CommandUiEventHandler BeforeCommand;
        /// <summary>
        /// Raised after a command has run.
        /// </summary>
        event CommandUiEventHandler AfterCommand;
        /// <summary>
        /// Raised when a command is logged.
        /// </summary>
        event CommandUiLogEventHandler LogCommand;
        /// <summary>
        /// Raised when a command is added to the command list.
        /// </summary>
        event CommandUiEventHandler CommandAdded;

        /// <summary>
        /// The Command List must be initialized by the Application, before command(s) can be added.
        /// </summary>
        void InitializeCommands(IEnumerable<IUiCommand> commands);
        /// <summary>
        /// Checks the license for the given command.
        /// </summary>
        bool CheckLicense(IUiCommand command);
        /// <summary>
        /// This does add the given command to a command list
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="callCmdAdded">if true, you should call CallCmdAdded for the given cmd manually. </param>
        /// <returns></returns>
        bool AddCommand(IUiCommand cmd, bool callCmdAdded);
        /// <summary>
        /// Raises CommandAdded for a command that was added without that notice.
        /// </summary>
        void CallCmdAdded(IUiCommand cmd);
        /// <summary>
        /// Queues a command by key to run later with its parameters.
        /// </summary>
        void DelayCommand(string commandKey, params object[] @params);
        /// <summary>
        /// Between BeginBuffering and EndBuffering commands are held, then run by
        /// ExecutedBufferedCommands.
        /// </summary>
        void BeginBuffering();
        /// <summary>
        /// Ends the buffering of commands.
        /// </summary>
        void EndBuffering();
        /// <summary>
        /// Runs the commands held while buffering.
        /// </summary>
        void ExecutedBufferedCommands();
        /// <summary>
        /// Tells whether a new command may start now.
        /// </summary>
        bool CanExecuteNewCommand();

        /// <summary>
        /// Responsible to execute the d delegate to run command.
        /// Some commands have naming conflicts with the component name where they exist so here we create an instance of component and execute the delegate
        /// </summary>
        /// <param name="d"></param>
        /// <param name="o"></param>
        void ExecuteCommandViaBeginInvoke(System.Delegate d, object[] o); // for CAD-15063
    }
}
