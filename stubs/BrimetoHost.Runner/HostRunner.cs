// Stand-in for the host application's start: it does the host's part and no more. It creates the project and the
// main window, loads the parts' assemblies, creates their snap-in initializers, registers the classes they mark as
// commands ([Command] or CommandBase), importers (IImporter), exporters (IExporter), UI wrappers ([UIWrapper]) and
// connected-service settings panels, and runs the actions it is given in order: commands by key, imports of files,
// exports to files, sign-in profiles added.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Host.Runner
{
    public partial class HostRunner : IDisposable
    {
        public const int Ok = 0;
        public const int Failed = 1;
        public const int NotLicensed = 2;
        public const int Usage = 3;

        private readonly TextWriter output;
        private readonly List<IDisposable> initializers = new List<IDisposable>();

        public HostRunner(TextWriter output)
        {
            this.output = output;
            Services[typeof(IMessageBoxService)] = new ConsoleMessageBoxService(output);
            Services[typeof(Microsoft.Extensions.Logging.ILoggerFactory)] = Microsoft.Extensions.Logging.Abstractions.NullLoggerFactory.Instance;
            Services[typeof(Brimeto.Sdk.Interfaces.Analytics.IAnalyticsReporter)] = new ConsoleAnalyticsReporter(output);
            Services[typeof(Brimeto.Vce.UI.BaseCommands.Import.IImportService)] = new RunnerImportService(this);
            Services[typeof(Brimeto.Vce.UI.UIManager.Services.Repositories.IUIProjectReadRepository)] = new RunnerProjectRepository(this);
            // The host's text measuring, for importers that draw texts (102's SXF and Dorsatra importers ask for it).
            Services[typeof(Brimeto.Vce.Graphics.IQueryTextMetrics)] = new Brimeto.Vce.Graphics.FixedWidthTextMetrics();
        }

        public UIProject Project { get; private set; }
        public List<IImporter> Importers { get; } = new List<IImporter>();
        public List<IExporter> Exporters { get; } = new List<IExporter>();
        public List<object> Initializers { get; } = new List<object>();

        /// <summary>The host's services the parts' constructors can ask for.</summary>
        public Dictionary<Type, object> Services { get; } = new Dictionary<Type, object>();

        public static string UsageText =>
            "usage: BrimetoHost.Runner <part.dll> [<part.dll>...] [--no-window] action... where an action is --list | --command <key> [args...] | --import <file> | --export <file> | --add-profile <name> [values...] | --type <command> [answers...]";

        public int Run(string[] args)
        {
            var rest = args.Where(a => a != "--no-window").ToList();
            bool window = rest.Count == args.Length;
            var parts = rest.TakeWhile(a => !a.StartsWith("--", StringComparison.Ordinal)).ToArray();
            var actions = Actions(rest.Skip(parts.Length).ToList());
            if (parts.Length == 0 || actions == null)
            {
                output.WriteLine(UsageText);
                return Usage;
            }

            Form mainForm = null;
            try
            {
                Start(parts);
                if (window)
                {
                    mainForm = BrimetoOffice.TheOffice.MainWindow.Form;
                    mainForm.Show();
                    Application.DoEvents();
                }

                // The actions run in order, on the one project; the first that does not succeed ends the run.
                foreach (var action in actions)
                {
                    int result = RunAction(action[0], action.Skip(1).ToArray());
                    if (result != Ok)
                        return result;
                }
                return Ok;
            }
            catch (Exception e)
            {
                output.WriteLine("error: " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e).Message);
                return Failed;
            }
            finally
            {
                Dispose();
                mainForm?.Close();
            }
        }

        /// <summary>Ends what the run started: the snap-ins, the container and the services that watch the host.</summary>
        public void Dispose()
        {
            foreach (var initializer in initializers)
                initializer.Dispose();
            initializers.Clear();
        }

        /// <summary>Creates the project (named after the first part) and main window, loads the parts and registers what they offer.</summary>
        public void Start(params string[] assemblyPaths)
        {
            var fullPath = Path.GetFullPath(assemblyPaths[0]);
            var directories = assemblyPaths.Select(p => Path.GetDirectoryName(Path.GetFullPath(p))).Distinct().ToList();
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                var candidate = directories.Select(d => Path.Combine(d, new AssemblyName(e.Name).Name + ".dll")).FirstOrDefault(File.Exists);
                return candidate != null ? Assembly.LoadFrom(candidate) : null;
            };

            Project = new UIProject(Path.GetFileNameWithoutExtension(fullPath));
            var office = new BrimetoOffice { CurrentProject = Project, MainWindow = new MainWindow() };
            BrimetoOffice.TheOffice = office;
            office.CommandProcessor.Register(Brimeto.Vce.UI.Interfaces.SnapInGuid.MobileMapping_Reports_QuickReportCommand, () => new RunnerQuickReportCommand(output));
            office.CommandProcessor.Register("ClearSelection", () => new RunnerClearSelectionCommand());
            foreach (var key in RunnerViewCommand.Keys) office.CommandProcessor.Register(key, () => new RunnerViewCommand(key, output));
            foreach (var key in RunnerPanelCommand.Keys) office.CommandProcessor.Register(key, () => new RunnerPanelCommand(key, output));
            foreach (var key in RunnerReportToolCommand.Keys) office.CommandProcessor.Register(key, () => new RunnerReportToolCommand(key, output));
            office.CommandProcessor.Register(RunnerTogglePropagateCommand.Key, () => new RunnerTogglePropagateCommand());

            var assemblies = assemblyPaths.Select(p => Assembly.LoadFrom(Path.GetFullPath(p))).ToList();
            BuildContainer(assemblies);
            var types = assemblies.SelectMany(TypesOf).ToArray();

            foreach (var type in types.Where(t => t.IsClass && !t.IsAbstract && t.Name.EndsWith("SnapInInitializer", StringComparison.Ordinal)))
            {
                var initializer = Create(type);
                if (initializer == null)
                    continue;
                Initializers.Add(initializer);
                if (initializer is IDisposable disposable)
                    initializers.Add(disposable);
            }

            foreach (var type in types.Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters))
            {
                bool isCommand;
                try
                {
                    isCommand = typeof(CommandBase).IsAssignableFrom(type) || type.GetCustomAttributes(typeof(CommandAttribute), false).Length > 0;
                }
                catch (TypeLoadException)
                {
                    // Mono has no WPF: types built on WPF classes (or holding them) do not load; the host skips them.
                    continue;
                }
                if (isCommand && typeof(CommandBase).IsAssignableFrom(type))
                {
                    var command = (CommandBase)Create(type);
                    // A command that names no key of its own is registered under its class name once the named keys are in.
                    if (command != null)
                        Register(office.CommandProcessor, KeyOf(command, type), type);
                }
                RegisterByAttribute(type);
                if (typeof(IImporter).IsAssignableFrom(type) && Create(type) is IImporter importer)
                    Importers.Add(importer);
                if (typeof(IExporter).IsAssignableFrom(type) && Create(type) is IExporter exporter)
                    Exporters.Add(exporter);
            }

            RegisterKeyless(office.CommandProcessor);
            StartCommandLine(assemblies.ToArray(), types);

            // The project is new: snap-ins that watch for new projects set up their containers now.
            MonitorModelLoading.OnProjectAdded(Project);
        }

        public int RunCommand(string key, object[] parameters)
        {
            var processor = BrimetoOffice.TheOffice.CommandProcessor;
            if (!processor.CommandList.Contains(key, StringComparer.OrdinalIgnoreCase))
            {
                output.WriteLine("error: no command is registered under the key " + key);
                return Failed;
            }
            if (!processor.ExecuteCommand(key, parameters))
            {
                output.WriteLine("not licensed: " + key);
                return NotLicensed;
            }
            output.WriteLine("ran " + key);
            return Ok;
        }

        public int Import(string file)
        {
            var importer = Importers.Where(i => i.CanImport(file, Project)).OrderByDescending(i => i.Rank).FirstOrDefault();
            // No importer reads the file alone: the archive importers are offered its file set.
            return importer == null ? ImportArchive(file) : Import(importer, file);
        }

        private int Import(IImporter importer, string file)
        {
            if (importer is ILicense licensed && !licensed.IsLicenseValid())
            {
                output.WriteLine("not licensed: " + importer.GetType().Name);
                return NotLicensed;
            }
            var information = new ImportInformation();
            // Importers that read several files at once are handed the file as the host hands a file set.
            var imported = importer is IImporterMultiFiles several
                ? several.Import(new IImportFileInfo[] { new ImportFileInfo(file, Project) }, Project, information, null, out _)
                : importer.Import(file, Project, information, null, out _);
            foreach (var message in information.Messages)
                output.WriteLine(message.Key + ": " + message.Value);
            output.WriteLine("imported " + file + " with " + importer.GetType().Name + (imported == null ? " (nothing)" : ""));
            return information.Messages.Any(m => m.Key == LogReportMessageType.Error) ? Failed : Ok;
        }

        public int Export(string file)
        {
            var extension = Path.GetExtension(file).TrimStart('.');
            var exporter = Exporters.FirstOrDefault(e => string.Equals((e.DefaultFileExtension ?? string.Empty).TrimStart('*', '.'), extension, StringComparison.OrdinalIgnoreCase))
                ?? (Exporters.Count == 1 ? Exporters[0] : null);
            if (exporter == null)
            {
                output.WriteLine("error: no exporter writes " + file);
                return Failed;
            }
            if (exporter is ILicense licensed && !licensed.IsLicenseValid())
            {
                output.WriteLine("not licensed: " + exporter.GetType().Name);
                return NotLicensed;
            }
            var input = ExportInput(exporter, file, out var panel);
            if (Refused(exporter, input, panel))
                return Failed;
            exporter.Export(Project, input, file);
            output.WriteLine("exported " + file + " with " + exporter.GetType().Name);
            return Ok;
        }

        /// <summary>The entities under a container, depth first: what the user selects with "select all" (the entities, not
        /// the collections that hold them, so no entity is selected twice).</summary>
        private static IEnumerable<ISnapIn> Members(EntityContainerBase container)
        {
            foreach (var member in container)
            {
                if (member is EntityContainerBase inner)
                    foreach (var m in Members(inner))
                        yield return m;
                else
                    yield return member;
            }
        }

        /// <summary>Creates a part's class through its parameterless constructor (public or not), else through a constructor whose
        /// services the host has; other classes are skipped.</summary>
        private object Create(Type type)
        {
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor == null)
            {
                // The host hands its services to the constructors that ask for them.
                ctor = type.GetConstructors().FirstOrDefault(c => c.GetParameters().All(p => HasService(p.ParameterType)));
            }
            if (ctor == null)
            {
                output.WriteLine("skipped " + type.FullName + ": the host has no service its constructor asks for");
                return null;
            }
            try
            {
                return ctor.Invoke(ctor.GetParameters().Select(p => GetService(p.ParameterType)).ToArray());
            }
            catch (Exception e) when (e is TargetInvocationException || e is Autofac.Core.DependencyResolutionException)
            {
                // A host logs an extension it cannot create and goes on with the others.
                output.WriteLine("skipped " + type.FullName + ": " + (e.InnerException ?? e).GetBaseException().Message);
                return null;
            }
        }

        /// <summary>The command's key; a command that names none, or whose key is a text it cannot read (a string table
        /// whose resource name is hidden), goes by its class name.</summary>
        private static string KeyOf(CommandBase command, Type type)
        {
            try
            {
                return string.IsNullOrEmpty(command.Key) ? type.Name : command.Key;
            }
            catch (System.Resources.MissingManifestResourceException)
            {
                return type.Name;
            }
        }
    }
}
