// Stand-in for the host application's start (continued): what the host builds besides the commands, importers and
// exporters. It registers the part's [UiCommand] classes with the command processor, and opens the host's command line
// (the UI SDK's CommandLineWindowViewModel) with the command-line commands of the UI SDK and the parts; --type types a
// command name and its answers into it, one after the other, as the user does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Testing;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.UIManager;
using Microsoft.Extensions.Logging;

namespace Brimeto.Host.Runner
{
    public partial class HostRunner
    {
        /// <summary>How long the runner waits for a command to ask for its next answer or to end.</summary>
        private static readonly TimeSpan CommandWait = TimeSpan.FromSeconds(30);

        /// <summary>How long an answer may take to be taken before the runner counts it as refused.</summary>
        private static readonly TimeSpan AnswerWait = TimeSpan.FromSeconds(2);

        private CommandLineControlService commandLineControls;

        /// <summary>What the command line's view lacks, told when the command line is used.</summary>
        private readonly List<string> commandLineGaps = new List<string>();

        /// <summary>The host's command line (once it is used).</summary>
        public CommandLineWindowViewModel CommandLine { get; private set; }

        /// <summary>The host's client support, which the command line and the UI commands are given.</summary>
        public IClientSupport ClientSupport { get; private set; }

        /// <summary>The parts' assemblies, whose command-line commands the command line offers.</summary>
        private Assembly[] partAssemblies;

        /// <summary>Registers the parts' UI commands; the command line is opened when it is used.</summary>
        private void StartCommandLine(Assembly[] assemblies, Type[] types)
        {
            partAssemblies = assemblies;
            ClientSupport = (IClientSupport)Services[typeof(IClientSupport)];

            var processor = BrimetoOffice.TheOffice.CommandProcessor;
            foreach (var type in types.Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && Marked(t, typeof(UiCommandAttribute))))
            {
                if (Create(type) is IUiCommand command)
                {
                    if (!processor.AddCommand(command, false))
                        output.WriteLine("skipped " + type.FullName + ": a command has its key " + command.Key);
                }
            }
        }

        /// <summary>Opens the command line with the command-line commands of the UI SDK and the part; false when it can't.</summary>
        private bool OpenCommandLine()
        {
            if (CommandLine != null)
                return true;

            // The view the user works in: the host's plan view of the project's world view, here 086's view, which draws
            // nothing (the graphics engine is not here); typed coordinates are read in its coordinate system.
            if (ClientSupport.InputSettings is Brimeto.Vce.UI.Controls.Adapters.InputSettingsAdapter settings && settings.AssumedCursorSupportingView == null)
                settings.AssumedCursorSupportingView = new ViewFake(null) { ViewContainer = Project.GetMemberContainer(MandatoryContainers.WorldView) };

            ICommandLineCommandService commandService;
            try
            {
                commandService = new CommandLineCommandService(partAssemblies);
            }
            catch (Exception e) when (e is TypeLoadException || e is ReflectionTypeLoadException)
            {
                // MEF reads every type of the UI SDK's assembly, which holds WPF types Mono can't load: the host finds the
                // command-line and point commands of the UI SDK and the part itself.
                var found = new[] { typeof(CommandLineCommandService).Assembly }.Concat(partAssemblies).Distinct().SelectMany(TypesOf)
                    .Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters).ToList();
                var commands = new List<ICommandLineCommand>();
                foreach (var command in CreateAll<ICommandLineCommand>(found).Where(c => c.Key != null))
                {
                    // The command line keys its commands by key: of commands that share one, the first is taken.
                    if (commands.Any(c => string.Equals(c.Key, command.Key, StringComparison.OrdinalIgnoreCase)))
                        output.WriteLine("skipped " + command.GetType().FullName + ": a command has its key \"" + command.Key + "\"");
                    else
                        commands.Add(command);
                }
                var pointCommands = new List<ITransparentCommand<ICoordinateEditControl, IPlatformResponse<Point3D, ICoordinateEditControl>>>();
                foreach (var command in CreateAll<ITransparentCommand<ICoordinateEditControl, IPlatformResponse<Point3D, ICoordinateEditControl>>>(found))
                {
                    // A point command is offered at each coordinate prompt by its keyword's shortcut; one whose shortcut is a
                    // hidden text (none) can't be offered.
                    if (command.Keyword?.ShortcutKey == null)
                        output.WriteLine("skipped " + command.GetType().FullName + ": its keyword has no shortcut");
                    else
                        pointCommands.Add(command);
                }
                commandService = new RunnerCommandLineCommands(commands, pointCommands);
            }

            commandLineControls = new CommandLineControlService(ClientSupport);
            var loggers = (ILoggerFactory)Services[typeof(ILoggerFactory)];
            try
            {
                OpenCommandLine(commandService, loggers);
                return true;
            }
            catch (Exception e)
            {
                output.WriteLine("the runner has no command line: " + e.GetBaseException().Message);
                CommandLine = null;
                return false;
            }
        }

        private void OpenCommandLine(ICommandLineCommandService commandService, ILoggerFactory loggers)
        {
            CommandLine = new CommandLineWindowViewModel(
                loggers.CreateLogger<CommandLineWindowViewModel>(),
                (IAnalyticsReporter)Services[typeof(IAnalyticsReporter)],
                ClientSupport,
                commandLineControls,
                commandService,
                () => Observable.Return(false),
                new TextBoxFake(new UiElementFocusManager()),
                null,
                new RunnerLicenseValidator(),
                null,
                Observable.Never<int>(),
                Observable.Never<string>());

            // The command line's view places a layer and a line-style picker beside the input (086's combo boxes here).
            var focus = new UiElementFocusManager();
            var layerBox = new ComboBoxFake(focus);
            var lineStyleBox = new ComboBoxFake(focus);
            CommandLine.LayerPickerControl = Picker("layer", () => new LayerPickerController(null, layerBox, layerBox, new LoadedAndUnloadedFake(), () => { }, () => null, ClientSupport, null));
            CommandLine.LineStylePickerControl = Picker("line-style", () => new LineStylePickerController(null, lineStyleBox, lineStyleBox, new LoadedAndUnloadedFake(), () => { }, () => null, ClientSupport));
        }

        /// <summary>Creates a picker of the command line's view; one that can't be made is left out (and said so).</summary>
        private INamedSnapInPickerControl Picker(string kind, Func<INamedSnapInPickerControl> create)
        {
            try
            {
                return create();
            }
            catch (Exception e)
            {
                commandLineGaps.Add("the command line has no " + kind + " picker: " + e.GetBaseException().Message);
                return null;
            }
        }

        /// <summary>Lists the command line's commands: key, then the name the user types.</summary>
        private void ListCommandLine()
        {
            if (!OpenCommandLine())
                return;
            foreach (var command in CommandLine.Commands.OrderBy(c => c.Key))
                output.WriteLine("typed    " + command.Value.Key + (string.IsNullOrEmpty(command.Value.CommandName) ? "" : " (" + command.Value.CommandName + ")"));
        }

        /// <summary>
        /// Types into the command line, one after the other: a command name, then the answers to its prompts. An answer is
        /// the text typed before Enter (a coordinate "x,y[,z]", a number, a name, a keyword); "&lt;enter&gt;" is an empty Enter,
        /// "&lt;esc&gt;" gives the prompt up. What is typed while no command runs starts the command it names.
        /// </summary>
        public int TypeIn(IList<string> typed)
        {
            if (!OpenCommandLine())
                return Failed;
            foreach (var gap in commandLineGaps)
                output.WriteLine(gap);
            int result = Ok;
            CommandLine.CommandLineViewModels.CollectionChanged += (s, e) =>
            {
                foreach (ICommandLine line in e.NewItems ?? new ICommandLine[0])
                    if (line.Command == null)
                        output.WriteLine(line.Prompt);
            };
            bool waiting = false;
            using (CommandLine.IsWaitingForUserInputObservable.Subscribe(w => waiting = w))
            {
                ICommandLine answered = null;
                foreach (var text in typed)
                {
                    // A prompt that refused its answer still waits: the next word answers it again.
                    bool refusedBefore = answered != null && CommandLine.CurrentCommandLine == answered;
                    if (!refusedBefore && !WaitForPrompt(() => waiting, answered) && CommandLine.CurrentCommandLine != answered)
                    {
                        output.WriteLine("error: the command did not come back within " + CommandWait.TotalSeconds + " s");
                        return Failed;
                    }

                    if (!CommandLine.CommandRunning)
                    {
                        answered = null;
                        output.WriteLine("command: " + text);
                        int started = CommandLine.CommandLineViewModels.Count(l => l.Command != null);
                        CommandLine.CurrentInputString = text + " ";
                        if (CommandLine.CommandLineViewModels.Count(l => l.Command != null) == started && !CommandLine.CommandRunning)
                            result = Known(text) is ILicense ? NotLicensed : Failed;
                        continue;
                    }

                    answered = CommandLine.CurrentCommandLine;
                    output.WriteLine(answered.Prompt + ": " + text);
                    Answer(answered, text);
                    if (!WaitForPrompt(() => waiting, answered) && CommandLine.CurrentCommandLine == answered)
                        output.WriteLine("refused: " + text);
                }

                if (answered == null || CommandLine.CurrentCommandLine != answered)
                    WaitForPrompt(() => waiting, answered);
                if (CommandLine.CommandRunning)
                {
                    output.WriteLine("stopped at: " + CommandLine.CurrentCommandLine?.Prompt);
                    CommandLine.CancelCurrentInput();
                    WaitForPrompt(() => waiting, CommandLine.CurrentCommandLine);
                }
            }

            PrintProject();
            return result;
        }

        /// <summary>The command a typed text names, by key or name (as the command line looks it up).</summary>
        private ICommandLineCommand Known(string text)
            => CommandLine.Commands.TryGetValue(text.ToUpper(), out var command)
                ? command
                : CommandLine.Commands.Values.FirstOrDefault(c => string.Equals(c.CommandName, text, StringComparison.InvariantCultureIgnoreCase));

        /// <summary>Types the answer into the prompt's box and presses Enter, as the host's command line view does.</summary>
        private void Answer(ICommandLine prompt, string text)
        {
            if (text == "<esc>")
            {
                CommandLine.CancelCurrentInput();
                return;
            }

            var box = commandLineControls.CurrentTextBoxAdapter;
            if (text != "<enter>")
            {
                box.OnKeyDownAction?.Invoke();
                box.Text = text;
            }
            // Enter: a keyword (or the default on an empty line) answers the prompt; else the control takes the value typed.
            box.OnPreviewEnterKeyPressed?.Invoke();
            if (CommandLine.CurrentCommandLine == prompt)
                prompt.Control.RequestProcessCurrentValue();
        }

        /// <summary>
        /// Waits until no command runs, or the command waits at a prompt other than the one answered last; false when it
        /// didn't come to that (a prompt that still waits after its answer refused it).
        /// </summary>
        private bool WaitForPrompt(Func<bool> waiting, ICommandLine answered)
        {
            var started = DateTime.UtcNow;
            while (true)
            {
                if (!CommandLine.CommandRunning || (waiting() && CommandLine.CurrentCommandLine != null && CommandLine.CurrentCommandLine != answered))
                    return true;
                var elapsed = DateTime.UtcNow - started;
                if (elapsed > CommandWait || (CommandLine.CurrentCommandLine == answered && answered != null && elapsed > AnswerWait))
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>The project's members after the commands: each with its points or position.</summary>
        private void PrintProject()
        {
            foreach (var member in Members(Project.GetMemberContainer(MandatoryContainers.Root)).Where(m => m is IHorizontalPolyseg || m is IPointLocation))
            {
                string where;
                try
                {
                    where = member is IHorizontalPolyseg line
                        ? string.Join(" ", line.ComputePolySeg().Nodes().Select(n => Format(n.Point)))
                        : Format(((IPointLocation)member).Position);
                }
                catch (Exception e)
                {
                    where = "(" + e.Message + ")";
                }
                output.WriteLine("member " + member.SerialNumber + " " + member.GetType().Name + " " + where);
            }
        }

        private static string Format(Point3D point)
            => "(" + string.Join(",", new[] { point.X, point.Y, point.Z }.Where(v => !double.IsNaN(v)).Select(v => v.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture))) + ")";

        /// <summary>Whether the type carries the attribute (false for a type Mono can't load, such as one built on WPF).</summary>
        private static bool Marked(Type type, Type attribute)
        {
            try
            {
                return type.IsDefined(attribute, false);
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }


        /// <summary>Creates each class that implements T (skipping those Mono can't load).</summary>
        private List<T> CreateAll<T>(IEnumerable<Type> types) where T : class
        {
            var created = new List<T>();
            foreach (var type in types)
            {
                bool implements;
                try
                {
                    implements = typeof(T).IsAssignableFrom(type);
                }
                catch (TypeLoadException)
                {
                    continue;
                }
                if (implements && Create(type) is T instance)
                    created.Add(instance);
            }
            return created;
        }
    }
}
