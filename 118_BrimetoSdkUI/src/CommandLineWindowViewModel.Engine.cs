using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using DynamicData;
using Microsoft.Extensions.Logging;
using ReactiveUI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.License;

namespace Brimeto.Sdk.UI
{
    // The engine of the command line window, which none of the built files of this class holds (see the project file):
    // it takes the typed command name, runs the command, and answers the focus, undo and command stack events the
    // constructor subscribes to.
    public sealed partial class CommandLineWindowViewModel
    {
        /// <summary>The most command lines the history keeps.</summary>
        private const int _globalCommandMax = 1000;

        /// <summary>Signalled when a command has ended: the current command line goes.</summary>
        private readonly Subject<Unit> _commandLinesChangedSignal = new Subject<Unit>();

        /// <summary>Signalled when the layer the window shows may have changed: the layer picker follows the selection.</summary>
        private readonly Subject<Unit> _layerSNChanged = new Subject<Unit>();

        private IDisposable _commandLinesChanged;

        /// <summary>
        ///     A prompt that waits for the user ends when this fires (<see cref="HandleUserInput" /> fires it on an empty
        ///     Enter while a command runs).
        /// </summary>
        private IObservable<Unit> inputRequested => this.waitingForInputCountSubject;

        /// <summary>
        ///     Every prompt listens to this while it waits, which is what <see cref="IsWaitingForUserInputObservable" />
        ///     reports; it fires when the prompt must give way (Esc, another command put on the stack).
        /// </summary>
        private IObservable<Unit> transparentCommandRequested => this.waitingForInputSubject;

        private IDisposable SubscribeCommandLineSignals()
        {
            return new CompositeDisposable(
                this._commandLinesChangedSignal.Subscribe(_ => this.CurrentCommandLine = null),
                this._layerSNChanged.Where(_ => this.LayerPickerControl != null).Subscribe(_ => this.UpdateLayerPickerControl()));
        }

        /// <summary>
        ///     Called with the trimmed input string each time it changes. While no command runs, a space or an Enter at the
        ///     end of the input runs the command whose key (or name) was typed; on an empty line it runs the last one again.
        /// </summary>
        private void HandleUserInput(string input)
        {
            var raw = this.CurrentInputString ?? string.Empty;
            if (raw.Length == 0 || !char.IsWhiteSpace(raw[raw.Length - 1]))
            {
                return;
            }

            if (this.CommandRunning)
            {
                this.CurrentInputString = string.Empty;
                this.waitingForInputCountSubject.OnNext(Unit.Default);
                return;
            }

            var commandName = input.Length == 0 ? this.lastInputString : input;
            this.CurrentInputString = string.Empty;
            if (string.IsNullOrEmpty(commandName))
            {
                return;
            }

            if (!this.commands.TryGetValue(commandName.ToUpper(), out var command))
            {
                command = this.commands.Values.FirstOrDefault(c =>
                    string.Equals(c.CommandName, commandName, StringComparison.InvariantCultureIgnoreCase));
            }

            if (command == null)
            {
                this.WriteToConsole(string.Format(StringTable.CommandLine_InvalidCommand, commandName.ToUpper()));
                return;
            }

            this.lastInputString = command.Key;
            this.RunCommand(command);
        }

        private async void RunCommand(ICommandLineCommand command)
        {
            if (command is ILicense license && !this._licenseValidator.IsLicenseValid(license, command.Caption))
            {
                this.WriteToConsole(string.Format(StringTable.CommandLine_UnlicensedCommand, command.Caption));
                this.logger?.LogError("UI - User attempted to perform unlicensed command " + command.CommandName);
                return;
            }

            this.logger?.LogInformation("UI - User cue'd command " + command.CommandName);
            this.activeCommand = command;
            var commandLine = new CommandLineViewModel(command, command.Caption, null, true);
            this._AddCommandLine(commandLine);
            this.commands2Boom.Add(commandLine);
            this.CommandRunning = true;

            var transactions = this.clientSupport.InputSettings.AssumedProject?.TransactionManager;
            var beginMarkAdded = false;
            try
            {
                using (var platformActions = new Subject<(Action action, string message)>())
                using (platformActions.Subscribe(platformAction =>
                       {
                           if (!beginMarkAdded && transactions != null)
                           {
                               transactions.AddBeginMark(CommandGranularity.Command, command.Caption);
                               beginMarkAdded = true;
                           }

                           platformAction.action();
                       }))
                {
                    this.CommandOutput = await command.Execute(this, new PlatformActionObserver(platformActions));
                }
            }
            catch (Exception e)
            {
                this.logger?.LogError(e, "UI - Command " + command.CommandName + " failed");
                this.WriteToConsole(e.Message);
            }
            finally
            {
                if (beginMarkAdded)
                {
                    transactions.AddEndMark(CommandGranularity.Command);
                }

                this.activeCommand = null;
                this._CommandRunningChanged(false);
                this.currentInputFocusable.Focus();
            }
        }

        /// <summary>The command stack emptied: a command that still counts as running has ended.</summary>
        private void HandleTopOfStackCommandChanged(int count)
        {
            if (this.activeCommand == null)
            {
                this._CommandRunningChanged(false);
            }
        }

        /// <summary>Another command was put on the stack: the prompt waiting here gives way.</summary>
        private void HandlePendingCommandChanged(int count)
        {
            this.CancelCurrentInput();
        }

        private void HandleCommandLineGotFocus()
        {
            this.helpTopic?.SetHelpTopic(HelpTopicId);
        }

        private void HandleCommandLineLostFocus()
        {
            this.helpTopic?.ResetHelpTopic();
        }

        /// <summary>The project is about to change: what waits for input is given up.</summary>
        private void AsChanging(IProject project)
        {
            this.CancelCurrentInput();
        }

        private void AssumedProjectChanged(IProject project)
        {
            this.UpdateLayerStyleSettings(true);
        }

        /// <summary>
        ///     The layer and line style the window shows are read again from their pickers; with
        ///     <paramref name="followSelection" /> the layer picker then shows the selection's layer.
        /// </summary>
        private void UpdateLayerStyleSettings(bool followSelection)
        {
            if (this.LayerPickerControl != null)
            {
                this.GetSettingsFrom(this.LayerPickerControl);
            }

            if (this.LineStylePickerControl != null)
            {
                this.GetSettingsFrom(this.LineStylePickerControl);
            }

            if (followSelection)
            {
                this._layerSNChanged.OnNext(Unit.Default);
            }
        }

        private void GetSettingsFrom(INamedSnapInPickerControl picker)
        {
            if (picker == this.LayerPickerControl)
            {
                this.selectedLayerSerialNumber = picker.SelectedSerialNumber;
            }
            else
            {
                this._SelectedLinestyleChanged();
            }
        }

        private void _SelectedLinestyleChanged()
        {
            this.RaisePropertyChanged(nameof(this.SelectedLinestyleSerialNumber));
        }

        private void _UpdateCommandState()
        {
            this.CommandRunning = this.activeCommand != null;
        }

        private Task _InitializeColorAsync(string cmdName)
        {
            this.SelectedColor = ByLayer.Color;
            return Task.CompletedTask;
        }
    }
}
