using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DynamicData;
using Microsoft.Extensions.Logging;
using ReactiveUI;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Vce.License;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Command;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    ///     View model for the command line window.
    /// </summary>
    public sealed partial class CommandLineWindowViewModel : ReactiveObject, ICommandLineCommandPlatform, IDisposable
    {
        /// <summary>
        ///     This help topic id opens the Command Line help topic in the user guide.
        /// </summary>
        public const string HelpTopicId = "23379";

        private const string DefaultName = "default";

        private readonly ILogger<CommandLineWindowViewModel> logger;
        private readonly IAnalyticsReporter analyticsReporter;
        private readonly IClientSupport clientSupport;

        private readonly IObservable<bool> isWaitinginputObservable;
        private readonly IHaveAHelpTopic helpTopic;

        private readonly Subject<Unit> doubleEnterPressedSubject = new Subject<Unit>();
        private readonly SubjectWithEvents<Unit> waitingForInputSubject = new SubjectWithEvents<Unit>();
        private readonly Subject<Unit> waitingForInputCountSubject = new Subject<Unit>();

        private string currentInputString;
        private string lastInputString;
        private ICommandLineCommand activeCommand;

        private readonly ICommandLineCommandService
            _commandLineCommandsService;

        private Dictionary<string, ICommandLineCommand> commands;
        private ICommandLine commandLine;
        private Boolean commandRunning = false;
        private bool _disposed;
        private Color selectedColor;
        private bool useFloatingInput;
        private readonly IFocusable currentInputFocusable;
        private readonly IValidateLicenses _licenseValidator;
        private readonly ICommandLineControlService _commandLineControlService;
        private readonly DraggingService draggingService;
        private readonly SourceList<ICommandLine> commands2Boom = new SourceList<ICommandLine>();
        private ITransparentCommand<ICoordinateEditControl, IPlatformResponse<Point3D, ICoordinateEditControl>>
            activeTransparentCommand;
        private readonly Action currentInputFocusDisposables;
        private readonly Func<IObservable<bool>> controlKeyPressedObservableFunc;
        private object commandOutput;
        private bool isTransparentCommandRunning;
        private INamedSnapInPickerControl layerPickerControl;
        private INamedSnapInPickerControl lineStylePickerControl;
        private IObservable<ValueTuple<uint, InputMethod>> tempLayerObservable;

        private IObservable<ValueTuple<uint, InputMethod>> layerObserver;
        private uint selectedLayerSerialNumber = 7;
        private readonly IObservable<Color> selectedColorObservable;

        /// <summary>
        ///     Initializes a new instance of the <see cref="CommandLineWindowViewModel" /> class.
        /// </summary>
        public CommandLineWindowViewModel(
            ILogger<CommandLineWindowViewModel> logger,
            IAnalyticsReporter analyticsReporter,
            IClientSupport clientSupport,
            ICommandLineControlService controlsService,
            ICommandLineCommandService commandLineCommandsService,
            Func<IObservable<bool>> controlKeyObservableFunc,
            IFocusable currentInputFocusable,
            IHaveAHelpTopic helpTopic,
            IValidateLicenses licenseValidator,
            IUndoWatcher undoWatcher,
            IObservable<int> topCommandChangedObservable,
            IObservable<string> anotherCommandStartedObservable)
        {
            this.helpTopic = helpTopic;
            this.logger = logger;
            this.analyticsReporter = analyticsReporter;
            this.clientSupport = clientSupport;
            this._commandLineControlService = controlsService;
            _commandLineCommandsService = commandLineCommandsService;

            this.CommandLineViewModels = new ObservableCollection<ICommandLine>();

            currentInputFocusDisposables += anotherCommandStartedObservable.Select(_ => false)
                .Merge(clientSupport.InputSettings.AssumedProjectChangingObservable.Select(_ => false))
                .Subscribe(UpdateLayerStyleSettings).Dispose;

            this.WhenAnyValue(x => x.IsTransparentCommandRunning)
                .Subscribe(val =>
                    this.clientSupport.IsRunningTransparentCommand = val);

            this.WhenAnyValue(x => x.LineStylePickerControl)
                .Where(x => x != null)
                .Subscribe(x =>
                {
                    x
                        .ValueChangedObservable()
                        .Subscribe(_ => GetSettingsFrom(
                            x));
                });

            this.WhenAnyValue(x => x.LayerPickerControl)
                .Where(x => x != null)
                .Subscribe(x =>
                {
                    x
                        .ValueChangedObservable()
                        .Subscribe(_ => GetSettingsFrom(
                            x));
                });

            this.selectedColorObservable =
                this.WhenAnyValue(x => x.SelectedColor);
            SelectedColor = ByLayer.Color;
            this.isWaitinginputObservable =
                this.waitingForInputSubject.HasSubscribersObservable;
            var cmds =
                this.commands2Boom.Connect();
            this.commandLineAddedToBufferObservable = cmds
                .OnItemAdded(command =>
                    command.DisableOtherCommand = false)
                .SelectMany(changes => changes.Select(change => change.Item.Current));
            this.CommandLineAddedToBufferObservable.Subscribe(
                it => this.CurrentCommandLine = it);

            this.controlKeyPressedObservableFunc =
                controlKeyObservableFunc;
            this._licenseValidator = licenseValidator;
            this.currentInputFocusable = currentInputFocusable;
            this.currentInputFocusable.OnGotFocusAction +=
                this.HandleCommandLineGotFocus;
            this.currentInputFocusable.OnLostFocusAction +=
                this.HandleCommandLineLostFocus;
            if (undoWatcher != null)
            {
                this.currentInputFocusDisposables +=
                    undoWatcher.Subscribe(this._HandleModelUndoRedoStateChanged).Dispose;
            }

            currentInputFocusDisposables +=
                topCommandChangedObservable.Where(i => i == 0).Subscribe(HandleTopOfStackCommandChanged)
                    .Dispose;

            currentInputFocusDisposables +=
                topCommandChangedObservable.Where(i => i > 0).Subscribe(HandlePendingCommandChanged).Dispose;

            if (_commandLineCommandsService != null)
            {
                this.commands =
                    this._commandLineCommandsService.Commands.Where(x =>
                            x.Key != null)
                        .ToDictionary(
                            command =>
                                command.Key.ToUpper(),
                            command =>
                                command);
            }

            if (this.commands == null)
            {
                throw new
                    CommandLineSetupException(
                        "Command line setup exception = this.commands == null");
            }

            this.CurrentCommandLine = new
                CommandLineViewModel(null,
                    StringTable.CommandLineWindowViewModel_CommandLineWindowViewModel_Welcome_to_the_CommandLine___,
                    null, true);
            var trimmedInput = this.WhenAnyValue(
                    x => x.CurrentInputString).Where(x => x != null)
                .Select(x =>
                    x.Trim());

            this.Changing.Where(x =>
                    x.PropertyName.Equals("UseFloatingInput"))
                .Subscribe(this._HookEvents);

            this.lastInputString = string.Empty;
            trimmedInput.Subscribe(this.HandleUserInput);

            this.draggingService = new DraggingService(
                this.clientSupport.InputSettings.AssumedProjectObservable,
                this.GetCommandLineControlObservable(), this.IsWaitingForUserInputObservable);

            this.clientSupport.InputSettings.AssumedProjectChangingObservable.Subscribe(this.AsChanging);
            this.clientSupport.InputSettings.AssumedProjectObservable
                .Where(
                    proj => proj != null)
                .Subscribe(
                    this.AssumedProjectChanged);
            // when user changed selection, update layer
            this.clientSupport.GlobalSelection.SelectionEditedObservable
                .Subscribe(_ => this.UpdateLayerPickerControl());
            this._commandLinesChanged = this.SubscribeCommandLineSignals();
        }

        /// <summary>
        ///     Gets the client support object for interacting with the client drawing process.
        /// </summary>
        /// <value>The client support object for interacting with the client drawing process.</value>
        public IClientSupport ClientSupport => this.clientSupport;

        /// <summary>
        ///     Gets the observable that receives a value when a command begins, true; or ends, false.
        /// </summary>
        /// <value>The observable that receives a value when a command begins, true; or ends, false.</value>
        public IObservable<bool> IsWaitingForUserInputObservable => this.isWaitinginputObservable;

        /// <summary>
        ///     Gets or Sets a value passed back from the command.
        /// </summary>
        /// <value>The command output.</value>
        /// <remarks>
        ///     <para>
        ///         This is only expected to be valid after a command has run.
        ///         The command CanExecute method should latch a value into the
        ///         CommandLineWindowViewModel, and set it back to null when it is executed.
        ///         This saves a reference to the parameter, and then sets it to null.
        ///     </para>
        ///     <para>The pattern looks like:</para>
        ///     <code>
        ///     Object commandOutput = this.viewModel.CommandOutput;
        ///     this.viewModel.CommandOutput = null;
        /// </code>
        /// </remarks>
        public object CommandOutput
        {
            get =>
                this.commandOutput;
            set => this.RaiseAndSetIfChanged(ref
                this.commandOutput,
                value);
        }

        #region ICommandLineWindowParent implementation

        private void UpdateLayerPickerControl()
        {
            uint[] distinctLayerSAPs = this.clientSupport
                .GlobalSelection
                .SelectedMembers.OfType<IViewMember>()
                .Select(x => x.Layer)
                .Distinct()
                .ToArray();

            if (distinctLayerSAPs.Length == 0)
            {
                return;
            }
            LayerPickerControl
                .SetSelectedSerialNumber(
                    distinctLayerSAPs.Length == 1
                        ? distinctLayerSAPs[0]
                        : 1 /* default layer 1 */,
                    InputMethod.Snap);
        }

        #endregion

        #region ICommandLinePlatform implementation

        /// <summary>
        ///     Gets the commands.
        /// </summary>
        /// <value>The commands.</value>
        public Dictionary<string, ICommandLineCommand> Commands => this.commands;

        /// <summary>
        ///     Gets the command line view model.
        /// </summary>
        /// <value>The command line view model.</value>
        public ObservableCollection<ICommandLine> CommandLineViewModels { get; }

        /// <summary>
        ///     Gets or sets a value indicating whether [command running].
        /// </summary>
        /// <value><c>true</c> if [command running]; otherwise, <c>false</c>.</value>
        public Boolean CommandRunning
        {
            get => this.commandRunning;

            set => this.RaiseAndSetIfChanged(ref this.commandRunning,
                value);
        }

        /// <summary>
        ///     Gets the control key pressed observable.
        /// </summary>
        /// <value>The control key pressed observable.</value>
        public IObservable<bool> ControlKeyPressedObservable => this.controlKeyPressedObservableFunc.Invoke();

        #endregion

        /// <summary>
        ///     Gets the selected color observable.
        /// </summary>
        /// <value>The selected color observable.</value>
        public IObservable<Color> SelectedColorObservable => this.selectedColorObservable;

        /// <summary>
        ///     Gets the selected layer serial number.
        /// </summary>
        /// <value>The selected layer serial number.</value>
        public uint SelectedLayerSerialNumber => this.selectedLayerSerialNumber;

        /// <summary>
        ///     Gets or sets the selected color.
        /// </summary>
        /// <value>The selected color.</value>
        public Color SelectedColor
        {
            get => this.selectedColor;
            set => this.RaiseAndSetIfChanged(ref this.selectedColor,
                value);
        }

        #region Command Input

        private readonly IObservable<ICommandLine> commandLineAddedToBufferObservable;


        /// <summary>
        ///     Gets or sets a value indicating whether [use floating input].
        /// </summary>
        /// <value><c>true</c> if [use floating input]; otherwise, <c>false</c>.</value>
        public bool UseFloatingInput
        {
            get => this.useFloatingInput;

            set => this.RaiseAndSetIfChanged(ref this.useFloatingInput,
                value);
        }

        #endregion

        #region Operation

        /// <summary>
        ///     Gets the command line added to buffer observable.
        /// </summary>
        /// <value>The command line added to buffer observable.</value>
        public IObservable<ICommandLine> CommandLineAddedToBufferObservable
        {
            get => this.commandLineAddedToBufferObservable;
        }

        /// <summary>
        ///     Gets or sets the current input string.
        /// </summary>
        /// <value>The current input string.</value>
        public string CurrentInputString
        {
            get => this.currentInputString;

            set => this.RaiseAndSetIfChanged(ref this.currentInputString,
                value);
        }

        /// <summary>
        ///     Focuses this instance.
        /// </summary>
        public void Focus()
        {
            if (CommandRunning)
            {
                var currCmd = CurrentCommandLine;
                if (currCmd == null)
                {
                    return;
                }

                var currControl = currCmd.Control;
                if (currControl == null)
                {
                    return;
                }

                currControl.Control.Focus();
            }
            else
            {
                this.currentInputFocusable.Focus();
            }
        }

        /// <summary>
        ///     Gets or sets the current command line view model.
        /// </summary>
        /// <value>The current command line view model.</value>
        public ICommandLine CurrentCommandLine
        {
            get =>
                this.commandLine;
            set => this.RaiseAndSetIfChanged(ref this.commandLine,
                value);
        }

        /// <summary>
        ///     Nexts the input. This is pressing enter at the top level.
        /// </summary>
        public void NextInput()
        {
            if (this.doubleEnterPressedSubject.HasObservers)
            {
                this.doubleEnterPressedSubject.OnNext(Unit.Default);
            }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is transparent command running.
        /// </summary>
        /// <value><c>true</c> if this instance is transparent command running; otherwise, <c>false</c>.</value>
        public bool IsTransparentCommandRunning
        {
            get =>
                this.isTransparentCommandRunning;
            private set => this.RaiseAndSetIfChanged(ref
                this.isTransparentCommandRunning,
                value);
        }

        /// <summary>
        ///     Gets the dragging service.
        /// </summary>
        /// <value>The dragging service.</value>
        public IDraggingService DraggingService => this.draggingService;

        #endregion
    }
}
