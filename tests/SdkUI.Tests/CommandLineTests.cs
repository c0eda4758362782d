using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Reflection;
using System.Threading.Tasks;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Command;
using Brimeto.Vce.License;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace SdkUI.Tests
{
    // Set A: the command line window (typed commands, their licence check, the history).
    public class CommandLineTests
    {
        [Fact]
        public void TypedKeyRunsTheCommandOnEnter()
        {
            var line = new RecordingCommand("L", "Line", 42);
            var window = CreateWindow(line);

            // A key without Enter or a space only sits in the box.
            window.CurrentInputString = "l";
            Assert.Equal(0, line.Runs);

            // Enter runs the command with the window as its platform; the task's result becomes
            // CommandOutput and the box is cleared.
            window.CurrentInputString += "\r\n";

            Assert.Equal(1, line.Runs);
            Assert.Same(window, line.Platform);
            Assert.Equal(42, window.CommandOutput);
            Assert.False(window.CommandRunning);
            Assert.Equal(string.Empty, window.CurrentInputString);
        }

        [Fact]
        public void CommandRunsUntilItsTaskEnds_AnEmptyEnterRepeatsTheLastOne_ItsNameWorksLikeItsKey()
        {
            var finish = new TaskCompletionSource<object>();
            var polyline = new RecordingCommand("PL", "Polyline", null) { Result = () => finish.Task };
            var window = CreateWindow(polyline);

            // A trailing space runs the command like Enter, and the full name is matched
            // regardless of case.
            window.CurrentInputString = "polyline ";
            Assert.True(window.CommandRunning);
            // While the first run's task is unfinished, typing the key again starts no second run.
            window.CurrentInputString = "pl\r\n";
            Assert.Equal(1, polyline.Runs);

            finish.SetResult("done");
            // The window may notice the finished task only after SetResult returns, so its state
            // is polled for up to five seconds.
            Assert.True(System.Threading.SpinWait.SpinUntil(() => !window.CommandRunning, 5000));
            Assert.Equal("done", window.CommandOutput);

            // The repeat gets a finished task, so it ends at once.
            polyline.Result = () => Task.FromResult<object>(null);
            window.CurrentInputString = "\r\n";
            Assert.Equal(2, polyline.Runs);
        }

        [Fact]
        public void UnknownCommandIsNamedInTheHistoryAndNothingRuns()
        {
            var line = new RecordingCommand("L", "Line", null);
            var window = CreateWindow(line);

            window.CurrentInputString = "zz ";

            Assert.Equal(0, line.Runs);
            // The unknown text is named in upper case, the box is cleared, and it is not
            // remembered as a command an empty Enter could repeat.
            Assert.Equal("'ZZ' is not a valid command", window.CommandLineViewModels.Last().Prompt);
            Assert.Equal(string.Empty, window.CurrentInputString);
            window.CurrentInputString = "\r\n";
            Assert.Equal(0, line.Runs);
        }

        [Fact]
        public void CommandNeedingALicenceIsRefusedByTheLicenceService()
        {
            // SCAN needs a feature that the host's licence server must refuse for this test to
            // pass; FREE names none and never asks the server.
            var scan = new LicensedCommand("SCAN", "Scan", Feature.ACCU_Scan_Support);
            var free = new LicensedCommand("FREE", "Free");
            var window = CreateWindow(scan, free);

            window.CurrentInputString = "scan\r\n";
            Assert.Equal(0, scan.Runs);
            Assert.False(window.CommandRunning);
            Assert.Equal("No license available for 'Scan' command'", window.CommandLineViewModels.Last().Prompt);

            window.CurrentInputString = "free\r\n";
            Assert.Equal(1, free.Runs);
        }

        [Fact]
        public void PromptAnswersTheNumberTyped_EscGivesThePromptUp()
        {
            var number = new NumberLine();
            IPlatformResponse<double, INumericEditControl> height = null, width = null;
            var measure = new RecordingCommand("M", "Measure", null);
            measure.Result = async () =>
            {
                height = await measure.Platform.GetDouble("Height");
                width = await measure.Platform.GetDouble("Width");
                return null;
            };
            // Every control the window asks for is this one number box.
            var window = CreateWindow(new LineService(number), measure);

            window.CurrentInputString = "m ";
            Assert.True(window.CommandRunning);
            Assert.Equal("Height", window.CurrentCommandLine.Prompt);

            number.Type(2.5);
            // Polled because the command reaches its second prompt only after the first await
            // resumes.
            Assert.True(System.Threading.SpinWait.SpinUntil(() => width == null && window.CurrentCommandLine?.Prompt == "Width", 5000));
            Assert.Equal(ResponseStatus.Value, height.Status);
            Assert.Equal(2.5, height.Value);

            // Esc gives Width the status None, not Cancel, and the command then ends.
            window.CancelCurrentInput();
            Assert.True(System.Threading.SpinWait.SpinUntil(() => !window.CommandRunning, 5000));
            Assert.Equal(ResponseStatus.None, width.Status);
        }

        [Fact]
        public void PromptKeepsWaitingWhileTheCommandsCheckRefusesTheValue()
        {
            var number = new NumberLine();
            IPlatformResponse<double, INumericEditControl> width = null;
            var measure = new RecordingCommand("M", "Measure", null);
            measure.Result = async () =>
            {
                // The command's own check refuses any width of zero or less.
                width = await measure.Platform.GetDouble("Width", null, control => control.Value > 0);
                return null;
            };
            var window = CreateWindow(new LineService(number), measure);

            window.CurrentInputString = "m ";
            number.Type(-1);
            // A refused value leaves the prompt open, so this 200 ms wait is meant to run out.
            Assert.False(System.Threading.SpinWait.SpinUntil(() => width != null, 200));
            Assert.Equal("Width", window.CurrentCommandLine.Prompt);

            number.Type(3);
            Assert.True(System.Threading.SpinWait.SpinUntil(() => width != null, 5000));
            Assert.Equal(3.0, width.Value);
        }

        [Fact]
        public void CommandLineSplitsIntoItsCommandAndParameters_QuotedParametersStayWhole()
        {
            // Outside quotes, any run of spaces splits the parameters; quotes keep their inner
            // spaces and are dropped.
            Assert.Equal("MOVE", UiCommandProcessor.ParseCommand("MOVE 1 \"two  words\"   3", out var parameters));
            Assert.Equal(new[] { "1", "two  words", "3" }, parameters);

            Assert.Equal("ZOOM", UiCommandProcessor.ParseCommand("ZOOM", out parameters));
            Assert.Empty(parameters);
        }

        private static CommandLineWindowViewModel CreateWindow(params ICommandLineCommand[] commands)
            => CreateWindow(new Fake<ICommandLineControlService>().Object, commands);

        private static CommandLineWindowViewModel CreateWindow(ICommandLineControlService controls, params ICommandLineCommand[] commands)
        {
            var project = new Project("Command line");
            // Observables are given here because a bare fake would answer them with null.
            var inputSettings = new Fake<IInputSettings>()
                .With(nameof(IInputSettings.AssumedProject), project)
                .With(nameof(IInputSettings.AssumedProjectObservable), new BehaviorSubject<IProject>(project))
                .With(nameof(IInputSettings.AssumedProjectChangingObservable), Observable.Never<IProject>());
            var selection = new Fake<IGlobalSelection>()
                .With(nameof(IGlobalSelection.SelectionEditedObservable), Observable.Never<ProjectEventArgs>());
            var clientSupport = new Fake<IClientSupport>()
                .With(nameof(IClientSupport.InputSettings), inputSettings.Object)
                .With(nameof(IClientSupport.GlobalSelection), selection.Object)
                .With(nameof(IClientSupport.Highlighting), new Fake<IHighlightingService>().Object);
            var commandService = new Fake<ICommandLineCommandService>()
                .With(nameof(ICommandLineCommandService.Commands), commands.ToList());

            return new CommandLineWindowViewModel(
                NullLogger<CommandLineWindowViewModel>.Instance,
                new Fake<IAnalyticsReporter>().Object,
                clientSupport.Object,
                controls,
                commandService.Object,
                () => Observable.Return(false),
                new Fake<IFocusable>().Object,
                new Fake<IHaveAHelpTopic>().Object,
                new LicenceServiceValidator(),
                null,
                Observable.Never<int>(),
                Observable.Never<string>());
        }

        /// <summary>
        /// Counts runs, keeps the platform it was run with and returns whatever Result gives; a
        /// test may swap Result between runs.
        /// </summary>
        private class RecordingCommand : ICommandLineCommand
        {
            public RecordingCommand(string key, string name, object output)
            {
                Key = key;
                CommandName = name;
                Caption = name;
                Result = () => Task.FromResult(output);
            }

            public int Runs { get; private set; }
            public ICommandLineCommandPlatform Platform { get; private set; }
            public Func<Task<object>> Result { get; set; }

            public string ImageName => null;
            public string Key { get; }
            public string CommandName { get; }
            public string Caption { get; }
            public string HelpTopic => null;
            public Action CommandCancelledAction { get; set; }

            public Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
            {
                Runs++;
                Platform = platform;
                return Result();
            }
        }

        private class LicensedCommand : RecordingCommand, ILicense
        {
            public LicensedCommand(string key, string name, params Feature[] features)
                : base(key, name, null)
            {
                LicenseCodes = features;
            }

            public Feature[] LicenseCodes { get; }

            /// <summary>
            /// A command with no features is valid without asking the licence server.
            /// </summary>
            public bool IsLicenseValid() => LicenseCodes.Length == 0 || new LicenseServer().CanUseFeature(LicenseCodes);
        }

        /// <summary>The command line's number box: what is typed in it is its value.</summary>
        private class NumberLine : ICommandLineControl<INumericEditControl>
        {
            /// <summary>
            /// IsValid is set to true so the box's value is always taken as valid input.
            /// </summary>
            private readonly Fake<INumericEditControl> control = new Fake<INumericEditControl>().With(nameof(ICustomControl.IsValid), true);

            public INumericEditControl Control => control.Object;
            public IKeywordObservable KeywordObservable { get; } = new KeywordObservableImplementation(new Subject<string>(), false);
            public IObservable<string> MessageObservable => Observable.Never<string>();
            public Func<string> ResultTextFunc => () => Control.Value.ToString();
            public Func<Brimeto.Vce.Geometry.Point3D, Brimeto.Vce.Geometry.Point3D> TransformGdiCursorPointFunc { get; set; }
            public IObservable<bool> FocusObservable => Observable.Never<bool>();

            public void RequestProcessCurrentValue()
            {
            }

            public void SetTextBoxText(string text)
            {
            }

            /// <summary>
            /// Sets the value and raises ValueChanged as keyboard input, which is what answers an
            /// open number prompt.
            /// </summary>
            public void Type(double value)
            {
                Control.Value = value;
                control.Raise(nameof(ICustomControl.ValueChanged), Control, new ValueChangedEventArgs(InputMethod.Keyboard));
            }
        }

        private class LineService : ICommandLineControlService
        {
            private readonly object line;

            public LineService(object line)
            {
                this.line = line;
            }

            /// <summary>
            /// The same box is returned for every control type; asking for a type it does not
            /// implement fails the cast.
            /// </summary>
            public ICommandLineControl<T> GetControl<T>(Action nextControlAction) where T : class, ICustomControl
                => (ICommandLineControl<T>)line;
        }

        /// <summary>Asks the licence itself, which asks the host's licence service.</summary>
        private class LicenceServiceValidator : IValidateLicenses
        {
            public bool IsLicenseValid(ILicense license, string caption) => license.IsLicenseValid();
        }

        /// <summary>
        /// An interface answered by a proxy: a property or method returns what <see cref="With" /> gave for its name,
        /// else its type's default; a property set is kept.
        /// </summary>
        private class Fake<T> : RealProxy where T : class
        {
            /// <summary>
            /// Keyed by member name without its get_ or set_. Overloads of a method share one
            /// entry, and events keep their combined handlers here.
            /// </summary>
            private readonly Dictionary<string, object> values = new Dictionary<string, object>();

            public Fake() : base(typeof(T))
            {
            }

            public T Object => (T)GetTransparentProxy();

            public void Raise(string eventName, params object[] arguments)
            {
                // Raising an event nobody subscribed to does nothing; the arguments must fit the
                // handler's signature.
                values.TryGetValue(eventName, out var handlers);
                ((Delegate)handlers)?.DynamicInvoke(arguments);
            }

            public Fake<T> With(string member, object value)
            {
                values[member] = value;
                return this;
            }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                var method = (MethodInfo)call.MethodBase;
                object result = null;
                if (method.Name.StartsWith("set_"))
                {
                    // A set is kept under the property name, so a later get returns it.
                    values[method.Name.Substring(4)] = call.Args[0];
                }
                else if (method.Name.StartsWith("add_") || method.Name.StartsWith("remove_"))
                {
                    // The event name is what follows the first underscore: add_ValueChanged gives
                    // ValueChanged.
                    var name = method.Name.Substring(method.Name.IndexOf('_') + 1);
                    values.TryGetValue(name, out var handlers);
                    // Removing the last handler leaves null, so a later Raise does nothing.
                    values[name] = method.Name.StartsWith("add_")
                        ? Delegate.Combine((Delegate)handlers, (Delegate)call.Args[0])
                        : Delegate.Remove((Delegate)handlers, (Delegate)call.Args[0]);
                }
                else if (!values.TryGetValue(method.Name.StartsWith("get_") ? method.Name.Substring(4) : method.Name, out result)
                         && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                {
                    result = Activator.CreateInstance(method.ReturnType);
                }

                // No out or ref values are passed back.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
