using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Vce.Data.Interfaces;
using System.ComponentModel;
using System.Windows.Input;
using System.IO;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.DataSources.Support.Proxies;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Utilities;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Implementation of the interface that registers, maintains and executes UI commands
    /// </summary>
    public class UiCommandProcessor : ISubcommandLauncher, IUiCommandProcessor, IExecuteCommandProcessor, ICommandResolver, IDebugCommandRepository
    {
        #region Nested Types

        private class LaunchArgs
        {
            public LaunchArgs(string command, bool showInRecentCommands, object[] @params)
            {
                Command = command;
                ShowInRecentCommands = showInRecentCommands;
                Params = @params;
            }

            public string Command { get; set; }
            public bool ShowInRecentCommands { get; set; }
            public object[] Params { get; set; }
        }

        public enum BufferExecutionType
        {
            AtEndOfSection,
            ViaBeginInvoke,
            NoExecution
        }

        public class BufferedSection : IDisposable
        {
            private BufferExecutionType bufferExecutionType;
            private readonly IUiCommandProcessor _commandProcessor;

            public BufferedSection(IUiCommandProcessor commandProcessor) : this(BufferExecutionType.AtEndOfSection, commandProcessor) { }

            public BufferedSection(BufferExecutionType bufferExecutionType, IUiCommandProcessor commandProcessor)
            {
                this.bufferExecutionType = bufferExecutionType;
                _commandProcessor = commandProcessor;
                _commandProcessor.BeginBuffering();
            }

            public void Dispose()
            {
                _commandProcessor.EndBuffering();
                switch (bufferExecutionType)
                {
                    case BufferExecutionType.AtEndOfSection:
                        _commandProcessor.ExecutedBufferedCommands();
                        break;
                    case BufferExecutionType.ViaBeginInvoke:
                        _commandProcessor.ExecuteCommandViaBeginInvoke(new ExecuteBufferedCommandsDelegate(_commandProcessor.ExecutedBufferedCommands), null);
                        break;
                }
            }

            private delegate void ExecuteBufferedCommandsDelegate();
        }

        private delegate void RunCommandDelegate(string runCmd, bool showInRecentCommands, params object[] systemInitializeObjects);

        #endregion Nested Types

        #region Private and Protected members

        private readonly IAnalyticsReporter _analyticsReporter;
        private readonly IClientSupport _clientSupport;
        private readonly IServiceProvider _serviceProvider;
        private readonly Action<string> _runExternalCommandAction;
        private readonly Func<string, string> _toolTagGetterFunc;
        private readonly Func<string> _currentProjectFilenameGetterFunc;
        private readonly Func<bool> _isMainFormValidFunc;
        private readonly Action<Delegate, object[]> _mainFormBeginInvokeAction;
        private readonly Action<Exception> _applicationOnThreadException;

        private IDictionary<string, IUiCommand> _commandList = new KeySafeDictionary<string, IUiCommand>();
        public IDictionary<string, IUiCommand> CommandList { get { return _commandList; } }
        private IDictionary<string, DebugUICommand> _debugCommandList = new KeySafeDictionary<string, DebugUICommand>();

        private bool _inBuffering = false;
        private List<LaunchArgs> _launchArgs = new List<LaunchArgs>();

        private CommandUiEventHandler BeforeCommandEvt;
        private CommandUiEventHandler AfterCommandEvt;
        private CommandUiLogEventHandler _logCommand;
        private CommandUiLogArgs _logArgs = new CommandUiLogArgs();
        private CommandUiEventHandler _commandAdded;
        private IUiCommand activeCommand;

        #endregion Private and Protected members

        /// <summary>
        /// Initializes a new instance of the <see cref="UiCommandProcessor"/> class.
        /// </summary>
        public UiCommandProcessor(
            IAnalyticsReporter analyticsReporter,
            IClientSupport clientSupport,
            IServiceProvider serviceProvider,
            Action<string> runExternalCommandAction,
            Func<string, string> toolTagGetterFunc,
            Func<string> currentProjectFilenameGetterFunc,
            Func<bool> isMainFormValidFunc,
            Action<Delegate, object[]> mainFormBeginInvokeAction,
            Action<Exception> applicationOnThreadException)
        {
            this._analyticsReporter = analyticsReporter;
            this._clientSupport = clientSupport;
            this._serviceProvider = serviceProvider;
            this._runExternalCommandAction = runExternalCommandAction;
            this._toolTagGetterFunc = toolTagGetterFunc;
            this._currentProjectFilenameGetterFunc = currentProjectFilenameGetterFunc;
            this._isMainFormValidFunc = isMainFormValidFunc;
            this._mainFormBeginInvokeAction = mainFormBeginInvokeAction;
            this._applicationOnThreadException = applicationOnThreadException;
        }

        /// <summary>
        /// Fires when the ExecuteCommand has completed its logging fires the event passing the command and the logSettings.
        /// </summary>
        public event CommandUiLogEventHandler LogCommand
        {
            add => _logCommand = (CommandUiLogEventHandler)Delegate.Combine(_logCommand, value);
            remove => _logCommand = (CommandUiLogEventHandler)Delegate.Remove(_logCommand, value);
        }

        /// <summary>
        /// Fires when a command is added to the command list.
        /// </summary>
        public event CommandUiEventHandler CommandAdded
        {
            add => _commandAdded = (CommandUiEventHandler)Delegate.Combine(_commandAdded, value);
            remove => _commandAdded = (CommandUiEventHandler)Delegate.Remove(_commandAdded, value);
        }

        /// <summary>
        /// Initializes the commands with specified command handlers either specified programmatically using
        /// or populated from static data or loaded from an XML file.
        /// </summary>
        /// <param name="commands">The commands.</param>
        public void InitializeCommands(IEnumerable<IUiCommand> commands = null)
        {
            _commandList.Clear();
            foreach (var command in commands ?? Enumerable.Empty<IUiCommand>())
            {
                if (!IsLicenseFailed(command))
                {
                    _commandList.Add(command.Key.ToLowerInvariant(), command);
                }
            }

            _clientSupport.InputSettings.SnapCommandList = _commandList.Values.OfType<ISnapCommand>()
                ?.Union(
                    _commandList.Values.OfType<IUiCommandWrapper>()
                        .Where(x => x.SnapCommand != null)
                        .Select(x => x.SnapCommand))
                .ToArray();

            foreach (var commandStartup in _commandList.Values.OfType<ICommandStartup>()
                .Union(_commandList.Values.OfType<IUiCommandWrapper>()
                    .Where(x => x.CommandStartup != null)
                    .Select(x => x.CommandStartup)))
            {
                commandStartup.Startup();
            }
        }

        private bool IsLicenseFailed(IUiCommand command)
        {
            bool returnVal = false;
            foreach (IUiCommand existingCommand in _commandList.Values)
            {
                if (!object.Equals(command, existingCommand))
                {
                    if (command.Key.Equals(existingCommand.Key, StringComparison.InvariantCultureIgnoreCase))
                    {
                        string message =
                            StringTable.CommandProcessor_CommandKeyConflictMsg +
                            StringTable.CommandProcessor_CommandKeyConflictMsg2;
                        message =
                            string.Format(
                                message,
                                command.GetType().FullName,
                                command.Key);
                        _clientSupport.MessageBoxService.ShowWarning(
                            message,
                            StringTable.CommandProcessor_RegistrationError_Caption);
                        returnVal = true;
                    }
                    else if (command.CommandName.Equals(existingCommand.CommandName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        string message =
                            StringTable.CommandProcessor_CommandNameConflictMsg +
                            StringTable.CommandProcessor_CommandKeyConflictMsg2;
                        message =
                            string.Format(
                                message,
                                command.GetType().FullName,
                                command.CommandName);
                        _clientSupport.MessageBoxService.ShowWarning(
                            message,
                            StringTable.CommandProcessor_RegistrationError_Caption);
                        returnVal = true;
                    }
                    else if (command.Key.ToLowerInvariant() == (existingCommand.CommandName).ToLowerInvariant())
                    {
                        string message =
                            StringTable.CommandProcessor_CommandKeyVsNameConflictMsg +
                            StringTable.CommandProcessor_CommandKeyConflictMsg2;
                        message =
                            string.Format(
                                message,
                                command.GetType().FullName,
                                command.Key);
                        _clientSupport.MessageBoxService.ShowWarning(
                            message,
                            StringTable.CommandProcessor_RegistrationError_Caption);
                        returnVal = true;
                    }
                    else if (command.CommandName.ToLowerInvariant() == existingCommand.Key.ToLowerInvariant())
                    {
                        string message =
                            StringTable.CommandProcessor_CommandNameVsKeyConflictMsg +
                            StringTable.CommandProcessor_CommandKeyConflictMsg2;
                        message =
                            string.Format(
                                message,
                                command.GetType().FullName,
                                command.CommandName);
                        _clientSupport.MessageBoxService.ShowWarning(
                            message,
                            StringTable.CommandProcessor_RegistrationError_Caption);
                        returnVal = true;
                    }
                }
            }
            for (int i = 0; i < command.Key.Length; i++)
            {
                if (!Char.IsWhiteSpace(command.Key[i]))
                {
                    if (!Char.IsControl(command.Key[i]))
                    {
                        continue;
                    }
                }
                string message =
                    StringTable.CommandProcessor_CommandKeyWhitespaceErrorMsg +
                    StringTable.CommandProcessor_CommandKeyConflictMsg2;
                message =
                    string.Format(
                        message,
                        command.GetType().FullName,
                        command.Key);
                _clientSupport.MessageBoxService.ShowWarning(
                    message,
                    StringTable.CommandProcessor_RegistrationError_Caption);
                returnVal = true;
            }

            for (int i = 0; i < command.CommandName.Length; i++)
            {
                if (!Char.IsWhiteSpace(command.CommandName[i]))
                {
                    if (!Char.IsControl(command.CommandName[i]))
                    {
                        continue;
                    }
                }
                string message =
                    StringTable.CommandProcessor_CommandNameWhitespaceErrorMsg +
                    StringTable.CommandProcessor_CommandKeyConflictMsg2;
                message =
                    string.Format(
                        message,
                        command.GetType().FullName,
                        command.CommandName);
                _clientSupport.MessageBoxService.ShowWarning(
                    message,
                    StringTable.CommandProcessor_RegistrationError_Caption);
                returnVal = true;
            }

            return returnVal;
        }

        /// <summary>
        /// Adds a command by the specified Brimeto.Sdk.UI.IUiCommand to the CommandList.
        /// </summary>
        /// <param name="cmd">The command to add</param>
        /// <param name="callCmdAdded">if true, the CommandAddedEvent will be called</param>
        /// <returns>true if cmd was added to the command list; otherwise, false.</returns>
        /// <remarks>The ExecuteCommand method will add commands automatically if they are not already in the CommandList collection.</remarks>
        public bool AddCommand(IUiCommand cmd, bool callCmdAdded)
        {
            var result = !IsLicenseFailed(cmd);
            if (result)
            {
                _commandList.Add(cmd.Key.ToLowerInvariant(), cmd);
                if (callCmdAdded)
                {
                    _commandAdded?.Invoke(cmd);
                }
            }
            return result;
        }

        public void CallCmdAdded(IUiCommand cmd)
        {
            _commandAdded?.Invoke(cmd);
        }

        /// <summary>
        /// Returns the result from executing the indicated command as an eCommandResult.
        /// </summary>
        /// <param name="command">The name or execution line of the command to be executed</param>
        /// <param name="showInRecentCommands">If true causes the command executed to show up in the ^ (caret) "recent commands" list</param>
        /// <param name="initializationObject">The picked point prepick object, if required; otherwise, pass null</param>
        /// <param name="params">The params to pass to the specified command</param>
        /// <returns>The result of executing the command</returns>
        /// <remarks>
        /// This function can only be successfully executed on commands implementing IPreProcessCommand.
        /// If the command does not use IPreProcessCommand, the function will return an unchanged
        /// eCommandResult's value of OKDefault.
        /// If the command cannot be executed, this function will return an eCommandResult's
        /// value of OKDefault.
        /// </remarks>
        public eCommandResult ExecutePreProcessCommand(string command, bool showInRecentCommands, object initializationObject, params object[] @params)
        {
            IUiCommand cmd = this.CreateCommand(command);

            IPreProcessCommand  preProcessCmd = null;
            if (cmd is IPreProcessCommand)
            {
                preProcessCmd = cmd as IPreProcessCommand;
            }
            else if (cmd is IUiCommandWrapper)
            {
                IUiCommandWrapper cmdWrapper = cmd as IUiCommandWrapper;
                if (cmdWrapper != null)
                {
                    preProcessCmd = cmdWrapper.PreProcessCommand;
                }
            }

            if (preProcessCmd != null)
            {
                preProcessCmd.Initialize(initializationObject);
            }

            this.InternalExecuteCommand(cmd, showInRecentCommands, @params);

            if (preProcessCmd != null)
            {
                return preProcessCmd.Result;
            }
            else
            {
                return eCommandResult.OK_DEFAULT;
            }
        }

        /// <summary>
        /// Returns the result from executing the indicated command as a Brimeto.Vce.Data.Interfaces.ePostProcessResult.
        /// </summary>
        /// <param name="command">The name or execution line of the command to be executed</param>
        /// <param name="showInRecentCommands">If true causes the command executed to show up in the ^ (caret) "recent commands" list</param>
        /// <param name="initializationObject">The picked point prepick object, if required; otherwise, pass null</param>
        /// <param name="params">The params to pass to the specified command</param>
        /// <returns>The result of executing the command</returns>
        /// <remarks>
        /// This function can only be successfully executed on comments implementing IPostProcessCommand.
        /// If the command does not use IPostProcessCommand, the function will return an unchanged
        /// ePostProcessResult's value of NotExecuted.
        /// If the command cannot be executed, this function will return an ePostProcessResult's
        /// value of NotExecuted.
        /// </remarks>
        public ePostProcessResult ExecutePostProcessCommand(string command, bool showInRecentCommands, object initializationObject, params object[] @params)
        {
            IUiCommand cmd = this.CreateCommand(command);

            IPostProcessCommand postProcessCmd = null;
            if (cmd is IPostProcessCommand)
            {
                postProcessCmd = cmd as IPostProcessCommand;
            }
            else if (cmd is IUiCommandWrapper)
            {
                IUiCommandWrapper cmdWrapper = cmd as IUiCommandWrapper;
                if (cmdWrapper != null)
                {
                    postProcessCmd = cmdWrapper.PostProcessCommand;
                }
            }

            if (postProcessCmd != null)
            {
                postProcessCmd.PostProcessCommandInitialize(initializationObject);
            }

            this.InternalExecuteCommand(cmd, showInRecentCommands, @params);

            if (postProcessCmd != null)
            {
                return postProcessCmd.PostProcessResult;
            }
            else
            {
                return ePostProcessResult.NotExecuted;
            }
        }

        public void ExecuteMidProcessCommand(string command, bool showInRecentCommands, object initializationObject, params object[] @params)
        {
            IUiCommand cmd = this.CreateCommand(command);

            IMidProcessCommand midProcessCmd = null;
            if (cmd is IMidProcessCommand)
            {
                midProcessCmd = cmd as IMidProcessCommand;
            }
            else if (cmd is IUiCommandWrapper)
            {
                IUiCommandWrapper cmdWrapper = cmd as IUiCommandWrapper;
                if (cmdWrapper != null)
                {
                    midProcessCmd = cmdWrapper.MidProcessCommand;
                }
            }

            if (midProcessCmd != null)
            {
                midProcessCmd.Initialize(initializationObject);
                this.InternalExecuteCommand(cmd, showInRecentCommands, @params);
            }
        }

        public string LocalLinkPrefix
        {
            get { return @"<localPRF>"; }
        }

        /// <summary>
        /// Fires when the ExecuteCommand is called but before the command is executed.
        /// </summary>
        public event CommandUiEventHandler BeforeCommand
        {
            add => BeforeCommandEvt = (CommandUiEventHandler)System.Delegate.Combine(BeforeCommandEvt, value);
            remove => BeforeCommandEvt = (CommandUiEventHandler)System.Delegate.Remove(BeforeCommandEvt, value);
        }

        /// <summary>
        /// Fires when the ExecuteCommand is called but after the command is executed.
        /// </summary>
        public event CommandUiEventHandler AfterCommand
        {
            add => AfterCommandEvt = (CommandUiEventHandler)Delegate.Combine(AfterCommandEvt, value);
            remove => AfterCommandEvt = (CommandUiEventHandler)Delegate.Remove(AfterCommandEvt, value);
        }

        /// <summary>
        /// Processes a command line, typically the same line that the user enters in the command window.
        /// </summary>
        /// <param name="commandLine">The command name or line and parameters</param>
        /// <param name="showInRecentCommands">If true causes the command executed to show up in the ^ (caret) "recent commands" list</param>
        public void ExecuteCommandLine(string commandLine, bool showInRecentCommands)
        {
            string[] parms;
            var command = ParseCommand(commandLine, out parms);
            _analyticsReporter.Report(StringTable.Analytics_RegionName_CommandWindow, command, commandLine, AnalyticsReportLevel.Low);
            InternalExecuteCommand(command, showInRecentCommands, true, parms);
        }

        /// <summary>
        /// Internal method to execute a command.
        /// </summary>
        /// <param name="command">command</param>
        /// <param name="showInRecentCommands">Show in the ^history</param>
        /// <param name="params">params</param>
        private void InternalExecuteCommand(IUiCommand command, bool showInRecentCommands, params object[] @params)
        {
            if (command != null)
            {
                OnBeforeCommand(command);

                _logArgs.ShowInRecentCommandList = showInRecentCommands;
                command.Execute(@params);

                OnAfterCommand(command);
            }
        }

        /// <summary>
        /// Executes the specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="params">The params.</param>
        public void ExecuteCommand(string command, params object[] @params)
        {
            ExecuteCommand(command, false, @params);
        }

        /// <summary>
        /// Executes the specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="showInRecentCommands">if set to <c>true</c> will record it as a recent command.</param>
        /// <param name="params">The params.</param>
        public void ExecuteCommand(string command, bool showInRecentCommands, params object[] @params)
        {
            InternalExecuteCommand(command, showInRecentCommands, false, @params);
        }

        private void InternalExecuteCommand(string command, bool showInRecentCommands, bool excludeSubcommands, params object[] @params)
        {
            string cmdLineForNonStandardCommand;
            if (command.StartsWith(ToolCategoryStrings.CustomToolPrefix))
            {
                _runExternalCommandAction(command);
            }
            else if (command.StartsWith(ToolCategoryStrings.UserToolPrefix))
            {
                cmdLineForNonStandardCommand = _toolTagGetterFunc(command);
                this.ExecuteCommandLine(cmdLineForNonStandardCommand, false);
            }
            else
            {
                IUiCommand cmd = this.CreateCommand(command);

                if (cmd == null)
                {
                    string message = StringTable.UnknownCommand;
                    _clientSupport.MessageBoxService.ShowError(string.Format(message, command));

                    return;
                }

                if (excludeSubcommands)
                {
                    var subcommand = cmd as ISubcommand ?? (cmd is IUiCommandWrapper cw ? cw.SubCommand : null);
                    //subcommands are not executed directly
                    if (subcommand != null)
                    {
                        cmd = null;
                    }
                }

                if (cmd != null && !cmd.IsLicenseValid())
                {
                    _clientSupport.MessageBoxService.ShowNoHardwareKeyErrorDialog(cmd.Caption);
                    _analyticsReporter.Report(StringTable.Analytics_RegionName_CommandAccess, StringTable.NoHardwareKeyError, cmd.Key, AnalyticsReportLevel.Low);
                    return;
                }

                if (cmd != null && cmd.CanExecute(null))
                {
                    OnBeforeCommand(cmd);
                    activeCommand = cmd;
                    try
                    {
                        if (cmd.Category == ToolCategoryStrings.MacroLanguage)
                        {
                            _analyticsReporter.Report(
                            StringTable.Analytics_RegionName_CommandWindow,
                            cmd.Key,
                            StringTable.Analytics_MacroScriptActionName,
                            AnalyticsReportLevel.Low);
                        }
                        else
                        {
                            _analyticsReporter.Report(
                            StringTable.Analytics_RegionName_CommandWindow,
                            cmd.Key,
                            string.Format(StringTable.Analytics_StackCountActionName, _clientSupport.CommandHost.CommandStackCount),
                            AnalyticsReportLevel.Low);
                        }

                        cmd.Execute(@params);
                    }

                    catch (Exception ex)
                    {
                        string filename = _currentProjectFilenameGetterFunc();
                        if (ex is IOException &&
                            !String.IsNullOrEmpty(filename) && !File.Exists(filename))
                        {
                            _clientSupport.MessageBoxService.ShowError(StringTable.UIPj_WhatReplaceMissing, Path.GetFullPath(filename));
                        }
                        else if (ex is CoordinateSystemDefinitionException)
                        {
                            _clientSupport.MessageBoxService.ShowError(ex.Message, StringTable.ErrorReport_Error_Title);
                        }
                        else
                        {
                            if (ex is ArgumentException && ex.StackTrace.Contains(@"WhatFactorEditForm.UpdateFactor"))
                            {
                                var exinfo = "Error in Command " + cmd.Key + "\n" + ex.StackTrace;
                                _analyticsReporter.ReportException(ex, StringTable.Analytics_RegionName_CommandWindow, cmd.Key, AnalyticsReportLevel.Low, exinfo);
                            }

                            _applicationOnThreadException(ex);
                        }
                    }
                    finally
                    {
                        activeCommand = null;
                    }

                    _logArgs.ShowInRecentCommandList = showInRecentCommands;

                    OnAfterCommand(cmd);
                }
            }
        }

        /// <summary>
        /// Checks whether the specified <see cref="Command"/> can be executed based on system configuration and license.
        /// </summary>
        /// <param name="command">Command to check.</param>
        /// <returns><c>true</c> if the command is valid for execution; <c>false</c> otherwise.</returns>
        public bool CheckLicense(IUiCommand command)
        {
            if (!command.IsLicenseValid())
            {
                _clientSupport.MessageBoxService.ShowNoHardwareKeyErrorDialog(command.Caption);
                _analyticsReporter.Report(StringTable.Analytics_RegionName_CommandAccess, StringTable.NoHardwareKeyError, command.Key, AnalyticsReportLevel.Low);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the key name of the currently-executing command.
        /// </summary>
        /// <value>Key of the currently executing command, string.Empty if no command is executing.</value>
        public string ActiveCommand
        {
            get { return ((IBaseCommand)activeCommand)?.Key ?? string.Empty; }
        }

        /// <summary>
        /// Allows us to allow / disallow commands being run in for example autosaving.
        /// </summary>
        /// <returns>True if we can execute a new command</returns>
        public bool CanExecuteNewCommand()
        {
            if (activeCommand == null)
            {
                return !this._clientSupport.CommandHost.IsModalDialogOpen;
            }
            return false;
        }

        /// <summary>
        /// Executes the command view begin invoke. Asynchronously executes a command.
        /// </summary>
        /// <param name="d">The delegate to execute</param>
        /// <param name="o">The parameters to pass to the delegate</param>
        public void ExecuteCommandViaBeginInvoke(Delegate d, object[] o)
        {
            if (_isMainFormValidFunc())
            {
                _mainFormBeginInvokeAction(d, o);
            }
        }

        /// <summary>
        /// Delays the command execution by placing into a thread invocation queue.
        /// </summary>
        /// <param name="commandKey">The command key.</param>
        /// <param name="params">The params.</param>
        public void DelayCommand(string commandKey, params object[] @params)
        {
            DelayCommand(commandKey, false, @params);
        }

        /// <summary>
        /// Delays the command execution by placing into a thread invocation queue.
        /// </summary>
        /// <param name="commandKey">The command key.</param>
        /// <param name="showInRecentCommands">if set to <c>true</c> will record it as a recent command.</param>
        /// <param name="params">The params.</param>
        /// <remarks>
        /// Note that BeginInvoke may return before the command is actually invoked, so calling a command with this method,
        /// whichever the case, will not produce feedback to the calling routine.
        /// </remarks>
        public void DelayCommand(string commandKey, bool showInRecentCommands, params object[] @params)
        {
            if (_inBuffering)
            {
                _launchArgs.Add(new LaunchArgs(commandKey, showInRecentCommands, @params));
            }
            else
            {
                _mainFormBeginInvokeAction(new RunCommandDelegate(RunCommand), new object[] { commandKey, showInRecentCommands, @params });
            }
        }

        /// <summary>
        /// Used with BeginInvoke to execute a command in an asynchronous context
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="showInRecentCommands">if set to <c>true</c> will record it as a recent command.</param>
        /// <param name="params">The params.</param>
        private void RunCommand(string command, bool showInRecentCommands, params object[] @params)
        {
            if (!_isMainFormValidFunc())
                return;
            ExecuteCommand(command, showInRecentCommands, @params);
        }

        /// <summary>
        /// Need to enclose the execution in a BeginBuffering EndBuffering.  For commands that need to be executed immediately like start
        /// we dont want to buffer that command so BeginBuffereing and EndBuffering allow for logging of some commands but not others
        /// </summary>
        public void BeginBuffering()
        {
            _inBuffering = true;
            _launchArgs.Clear();
        }

        /// <summary>
        /// Used with BeginBuffering to denote the end of a buffering section
        /// </summary>
        public void EndBuffering()
        {
            _inBuffering = false;
        }

        /// <summary>
        /// Executes the buffered commands that had been buffered using BeginBuffering/EndBuffering
        /// </summary>
        public void ExecutedBufferedCommands()
        {
            if (!_isMainFormValidFunc())
                return;

            while (_launchArgs.Count > 0)
            {
                IUiCommand cmd = this.CreateCommand(_launchArgs[0].Command);

                InternalExecuteCommand(cmd, _launchArgs[0].ShowInRecentCommands, _launchArgs[0].Params);

                _launchArgs.RemoveAt(0);
            }
        }

        /// <summary>
        /// Used by this command processor to optain on demand the log for a given command.
        /// </summary>
        /// <param name="command">The command to build the log for</param>
        /// <param name="logSettings">The object to store the arguments to be logged</param>
        public void OnLogCommand(IUiCommand command, CommandUiLogArgs logSettings)
        {
            if (_logCommand != null) _logCommand(command, logSettings);
        }

        /// <summary>
        /// Called before a command is executed
        /// </summary>
        /// <param name="command">The command to execute</param>
        private void OnBeforeCommand(IUiCommand command)
        {
            if (BeforeCommandEvt != null) BeforeCommandEvt(command);
        }

        /// <summary>
        /// Called after a command is executed
        /// </summary>
        /// <param name="command">The command executed</param>
        private void OnAfterCommand(IUiCommand command)
        {
            if (AfterCommandEvt != null)
            {
                AfterCommandEvt(command);
            }

            if (!command.Hidden && !_clientSupport.CommandHost.Contains(command))
            {
                OnLogCommand(command, _logArgs);
            }
        }

        /// <summary>
        /// Parses the command and returns the name of the command;
        /// </summary>
        /// <param name="commandLine">command to parse</param>
        /// <param name="params">params specified in command line</param>
        /// <returns></returns>
        public static string ParseCommand(string commandLine, out string[] @params)
        {
            ArrayList arrl = new ArrayList();
            string command = string.Empty;

            char chSpace = ' ';

            // look for start of command
            while (commandLine.Length > 0)
            {
                int nIndex = commandLine.IndexOf(chSpace);
                if (nIndex >= 0)
                {
                    // get command param or name
                    if (command.Length == 0)
                        command = commandLine.Substring(0, nIndex);
                    else
                        arrl.Add(commandLine.Substring(0, nIndex));

                    // reload command line
                    commandLine = commandLine.Substring(nIndex + 1);
                    commandLine = commandLine.TrimStart();
                }
                else if (command.Length > 0)
                {
                    // get command param
                    arrl.Add(commandLine);
                    commandLine = string.Empty;
                }
                else
                {
                    // get command name
                    command = commandLine;
                    commandLine = string.Empty;
                    break;
                }

                if (commandLine.StartsWith(@""""))
                {
                    commandLine = commandLine.Substring(1);
                    chSpace = (char)0x22;//quote char
                }
                else
                {
                    chSpace = ' ';
                }
            }

            @params = (string[])arrl.ToArray(typeof(string));

            return command;
        }

        #region ExecuteSubcommandController, and Command Processors

        /// <summary>
        /// Creates an instance of the command specified in the key.
        /// </summary>
        /// <param name="key">The key of the command to instantiate.</param>
        /// <returns>Command interface instance of object loaded from the key.</returns>
        public IUiCommand CreateCommand(string key)
        {
            //Execute duplicated commands
            if (key.StartsWith(ToolCategoryStrings.DuplicateCmdPrefix))
            {
                key = key.Split(new char[] { '-' })[2];
            }
            string cmdKey = key.ToLowerInvariant();
            if (_debugCommandList.ContainsKey(cmdKey))
            {
                return _debugCommandList[cmdKey];
            }
            else if (_commandList.ContainsKey(cmdKey))
            {
                return _commandList[cmdKey];
            }
            else
            {
                return _commandList.FirstOrDefault((x) => x.Value.CommandName.Equals(key, StringComparison.InvariantCultureIgnoreCase)).Value;
            }
        }

        /// <summary>
        /// Launches the specified <see cref="Subcommand"/> with the main UI controller.
        /// </summary>
        /// <param name="key">Subcommand key</param>
        /// <param name="resultsHandler">Event handler for subcommand results.</param>
        void ISubcommandLauncher.Launch(string key, EventHandler resultsHandler)
        {
            ((ISubcommandLauncher)this).Launch(key, resultsHandler, null);
        }

        /// <summary>
        /// Launches the specified <see cref="Subcommand"/> with the main UI controller.
        /// </summary>
        /// <param name="key">Subcommand key</param>
        /// <param name="resultsHandler">Event handler for subcommand results.</param>
        /// <param name="params">Parameters to pass to subcommand.</param>
        void ISubcommandLauncher.Launch(string key, EventHandler resultsHandler, params object[] @params)
        {

            if (key == null)
            {
                throw new ArgumentNullException(StringTable.SubCommandRegistrationMissing);
            }
            this._analyticsReporter.Report(StringTable.Analytics_RegionName_Commands, key, string.Format(StringTable.Analytics_StackCountActionName, _clientSupport.CommandHost.CommandStackCount), AnalyticsReportLevel.Low);

            IUiCommand cmd = CreateCommand(key);

            if (cmd == null)
            {
                throw new ArgumentException(String.Format(StringTable.CmdProcessor_SubcmdNotFound, key));
            }
            if (!cmd.IsLicenseValid())
            {
                _clientSupport.MessageBoxService.ShowNoHardwareKeyErrorDialog(cmd.Caption);
                this._analyticsReporter.Report(
                    StringTable.Analytics_RegionName_CommandAccess,
                    StringTable.NoHardwareKeyError,
                    cmd.Key,
                    AnalyticsReportLevel.Low);
                return;
            }

            ISubcommand sub = cmd as ISubcommand ?? (cmd is IUiCommandWrapper cw ? cw.SubCommand : null);

            if (sub != null && resultsHandler != null)
            {
                sub.SetResultsCallback(resultsHandler);
            }

            OnBeforeCommand(cmd);
            if (cmd.Category == ToolCategoryStrings.MacroLanguage)
            {
                _analyticsReporter.Report(
                    StringTable.Analytics_RegionName_Commands,
                    cmd.Key,
                    StringTable.Analytics_MacroScriptActionName,
                    AnalyticsReportLevel.Low);
            }
            else
            {
                _analyticsReporter.Report(
                    StringTable.Analytics_RegionName_Commands,
                    cmd.Key,
                    string.Format(
                        StringTable.Analytics_StackCountActionName,
                        this._clientSupport.CommandHost.CommandStackCount),
                    AnalyticsReportLevel.Low);
            }

            cmd.Execute(@params);

            //we dont want to treat sybcommands like commands when launched like this as they may be launched from subsystems opened from Tools menus
            _logArgs.ShowInRecentCommandList = false;

            OnAfterCommand(cmd);
        }

        #endregion ExecuteSubcommandController, and Command Processors

        /// <summary>
        /// Retrieves the registered command instance by its ID. If not found, returns by name.
        /// </summary>
        /// <param name="key">The command name.</param>
        public TCommand GetCommand<TCommand>(string key) where TCommand : IBaseCommand
        {
            return (TCommand)GetCommand(key);
        }

        /// <summary>
        /// Retrieves the registered command instance base.
        /// </summary>
        /// <remarks>It is recommended to use the generic overload, passing the implementing interface type.</remarks>
        public IBaseCommand GetCommand(string key)
        {
            key = key.ToLowerInvariant();
            if (_debugCommandList.ContainsKey(key))
            {
                return _debugCommandList[key];
            }
            else
            {
                return CommandList[key];
            }
        }

        public void AddDebugCommand(string key, Func<IServiceProvider, Action<object>> executeMethod)
        {
        }
    }
}
