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

            window.CurrentInputString = "l";
            Assert.Equal(0, line.Runs);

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

            window.CurrentInputString = "polyline ";
            Assert.True(window.CommandRunning);
            window.CurrentInputString = "pl\r\n";
            Assert.Equal(1, polyline.Runs);

            finish.SetResult("done");
            Assert.True(System.Threading.SpinWait.SpinUntil(() => !window.CommandRunning, 5000));
            Assert.Equal("done", window.CommandOutput);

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
            Assert.Equal("'ZZ' is not a valid command", window.CommandLineViewModels.Last().Prompt);
            Assert.Equal(string.Empty, window.CurrentInputString);
            window.CurrentInputString = "\r\n";
            Assert.Equal(0, line.Runs);
        }

        [Fact]
        public void CommandNeedingALicenceIsRefusedByTheLicenceService()
        {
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

        private static CommandLineWindowViewModel CreateWindow(params ICommandLineCommand[] commands)
        {
            var project = new Project("Command line");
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
                new Fake<ICommandLineControlService>().Object,
                commandService.Object,
                () => Observable.Return(false),
                new Fake<IFocusable>().Object,
                new Fake<IHaveAHelpTopic>().Object,
                new LicenceServiceValidator(),
                null,
                Observable.Never<int>(),
                Observable.Never<string>());
        }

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

            public bool IsLicenseValid() => LicenseCodes.Length == 0 || new LicenseServer().CanUseFeature(LicenseCodes);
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
            private readonly Dictionary<string, object> values = new Dictionary<string, object>();

            public Fake() : base(typeof(T))
            {
            }

            public T Object => (T)GetTransparentProxy();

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
                    values[method.Name.Substring(4)] = call.Args[0];
                }
                else if (!values.TryGetValue(method.Name.StartsWith("get_") ? method.Name.Substring(4) : method.Name, out result)
                         && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                {
                    result = Activator.CreateInstance(method.ReturnType);
                }

                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
