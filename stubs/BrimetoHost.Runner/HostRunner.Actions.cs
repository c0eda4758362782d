// Stand-in for the host application's start (the rest of HostRunner): the actions of one run in order, what the host
// creates by attribute (UI wrappers, connected-service settings panels, exporters' input panels), the keys of commands
// that name none, the project's content as the project explorer shows it, and the file sets archive importers are
// offered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Core;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.Services;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Host.Runner
{
    public partial class HostRunner
    {
        private static readonly Dictionary<string, int> ActionArguments = new Dictionary<string, int>
        {
            ["--list"] = 0, ["--command"] = 1, ["--import"] = 1, ["--export"] = 1, ["--add-profile"] = 1, ["--type"] = 1,
        };

        private readonly List<Type> keyless = new List<Type>();

        /// <summary>The settings panels of connected services ([ExternalServiceSettingsPanel]) the parts hold.</summary>
        public List<Type> SettingsPanels { get; } = new List<Type>();

        /// <summary>The input panels of exporters ([CommandSubControl]) the parts hold, by their type id.</summary>
        public Dictionary<Guid, Type> SubControls { get; } = new Dictionary<Guid, Type>();

        /// <summary>The actions, each its name and arguments (up to the next action); null where one is unknown or lacks arguments.</summary>
        private static List<string[]> Actions(List<string> rest)
        {
            var actions = new List<string[]>();
            while (rest.Count > 0)
            {
                int count = 1 + rest.Skip(1).TakeWhile(a => !a.StartsWith("--", StringComparison.Ordinal)).Count();
                var action = rest.Take(count).ToArray();
                rest.RemoveRange(0, count);
                if (!ActionArguments.TryGetValue(action[0], out int least) || action.Length - 1 < least
                    || (action[0] == "--list" && action.Length > 1) || ((action[0] == "--import" || action[0] == "--export") && action.Length > 2))
                    return null;
                actions.Add(action);
            }
            return actions.Count == 0 ? null : actions;
        }

        private int RunAction(string action, string[] arguments)
        {
            switch (action)
            {
                case "--list":
                    return List();
                case "--command":
                    return RunCommand(arguments[0], arguments.Skip(1).Cast<object>().ToArray());
                case "--import":
                    int result = Import(arguments[0]);
                    if (result == Ok)
                        PrintContent();
                    return result;
                case "--export":
                    return Export(arguments[0]);
                case "--type":
                    return TypeIn(arguments);
                default:
                    return AddProfile(arguments[0], arguments.Skip(1).ToArray());
            }
        }

        private int List()
        {
            foreach (var key in BrimetoOffice.TheOffice.CommandProcessor.CommandList.OrderBy(k => k))
                output.WriteLine("command  " + key);
            foreach (var importer in Importers)
                output.WriteLine("importer " + importer.GetType().FullName);
            foreach (var exporter in Exporters)
                output.WriteLine("exporter " + exporter.GetType().FullName);
            foreach (var wrapper in WrapperManager.Wrappers)
                output.WriteLine("wrapper  " + wrapper.Value.FullName + " for " + wrapper.Key.FullName);
            foreach (var panel in SettingsPanels)
                output.WriteLine("settings " + panel.FullName);
            foreach (var control in SubControls)
                output.WriteLine("input    " + control.Value.FullName + " {" + control.Key.ToString().ToUpperInvariant() + "}");
            ListCommandLine();
            return Ok;
        }

        private static Type[] TypesOf(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).ToArray();
            }
        }

        /// <summary>The host hands UI wrappers to its wrapper manager and keeps settings and input panels to create when asked.</summary>
        private void RegisterByAttribute(Type type)
        {
            try
            {
                if (type.IsDefined(typeof(UIWrapperAttribute), false))
                    WrapperManager.Register(type);
                if (typeof(IExternalServiceSettingsPanel).IsAssignableFrom(type) && type.IsDefined(typeof(ExternalServiceSettingsPanelAttribute), false))
                    SettingsPanels.Add(type);
                if (typeof(ICommandSubControl).IsAssignableFrom(type) && type.IsDefined(typeof(CommandSubControlAttribute), false))
                    SubControls[type.GUID] = type;
            }
            catch (TypeLoadException)
            {
                // As with commands: a type built on WPF classes does not load under Mono.
            }
        }

        private void Register(CommandProcessor processor, string key, Type type)
        {
            if (key == type.Name)
                keyless.Add(type);
            else
                processor.Register(key, () => (CommandBase)Create(type));
        }

        /// <summary>Commands without a key of their own go by their class name, or, where another command names that as its
        /// key, by their class id ([Guid]).</summary>
        private void RegisterKeyless(CommandProcessor processor)
        {
            var named = processor.CommandList.Cast<string>().ToList();
            foreach (var type in keyless)
            {
                var key = named.Contains(type.Name, StringComparer.OrdinalIgnoreCase) ? type.GUID.ToString().ToUpperInvariant() : type.Name;
                processor.Register(key, () => (CommandBase)Create(type));
            }
            keyless.Clear();
        }

        /// <summary>The project's members as the project explorer shows them: each one's wrapper's type and description.</summary>
        public void PrintContent()
        {
            output.WriteLine("project " + Project.Name + ":");
            PrintMembers(Project.GetMemberContainer(MandatoryContainers.Root), 1);
        }

        private void PrintMembers(IEnumerable<ISnapIn> container, int depth)
        {
            foreach (var member in container)
            {
                var inner = member as Brimeto.Vce.Core.Components.EntityContainerBase;
                // The project's standing containers are shown only where they hold something.
                if (depth == 1 && inner != null && !inner.Any())
                    continue;
                string text;
                try
                {
                    var wrapper = WrapperManager.CreateObject(member);
                    // The type, then the description (a tooltip's lines joined).
                    text = string.Join(" ", new[] { wrapper.TypeDescription, wrapper.Description?.Replace(Environment.NewLine, ", ") }.Where(t => !string.IsNullOrEmpty(t)));
                }
                catch (Exception e)
                {
                    text = member.GetType().Name + " (its wrapper fails: " + (e.GetBaseException().Message) + ")";
                }
                output.WriteLine(new string(' ', 2 * depth) + text);
                if (inner != null)
                    PrintMembers(inner, depth + 1);
            }
        }

        /// <summary>Offers the file set of a file (the file itself, the files of a folder or of a zip archive) to the archive
        /// importers; the first that takes it names the files to import, which it imports.</summary>
        private int ImportArchive(string file)
        {
            string[] files;
            string folder = null;
            if (Directory.Exists(file))
                files = Directory.GetFiles(file);
            else if (string.Equals(Path.GetExtension(file), ".zip", StringComparison.OrdinalIgnoreCase) && File.Exists(file))
            {
                folder = Path.Combine(Path.GetTempPath(), "runner-" + Guid.NewGuid().ToString("N"));
                ZipFile.ExtractToDirectory(file, folder);
                files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
            }
            else
                files = new[] { file };
            try
            {
                return ImportArchive(file, files);
            }
            finally
            {
                if (folder != null)
                    Directory.Delete(folder, true);
            }
        }

        private int ImportArchive(string file, string[] files)
        {
            var importer = Importers.OfType<IArchiveImporter>().FirstOrDefault(i => i.CanImportArchiveFiles(files, Project));
            if (importer == null)
            {
                output.WriteLine("error: no importer reads " + file);
                return Failed;
            }
            int result = Ok;
            foreach (var each in importer.HandleFilesToImport(files, Project).Where(f => f != null))
            {
                result = Import((IImporter)importer, each);
                if (result != Ok)
                    break;
            }
            return result;
        }

        /// <summary>The input an exporter is given: that of its own input panel where it names one ([CommandSubControl], made
        /// with the whole project selected, as "select all" selects it), else the whole project.</summary>
        private IExportInputData ExportInput(IExporter exporter, string file, out ICommandSubControl panel)
        {
            panel = null;
            var members = Members(Project.GetMemberContainer(MandatoryContainers.Root)).ToList();
            if (exporter is IExporterExtendedData extended && extended.CustomDataControl != Guid.Empty)
            {
                if (SubControls.TryGetValue(extended.CustomDataControl, out var type))
                {
                    Brimeto.Vce.Core.GlobalSelection.SelectedMembers(Project).Set(members.Select(m => m.SerialNumber).ToArray(), true);
                    panel = (ICommandSubControl)Create(type);
                    if (panel != null)
                        return panel.SubControlData;
                }
                else
                    output.WriteLine("note: no loaded part holds the input panel {" + extended.CustomDataControl.ToString().ToUpperInvariant() + "} of " + exporter.GetType().Name + "; it is given the whole project");
            }
            return new ExportInputData(members) { FileName = file };
        }

        /// <summary>The host checks an exporter's input before the export; the errors go to its input panel and the output.</summary>
        private bool Refused(IExporter exporter, IExportInputData input, ICommandSubControl panel)
        {
            IDictionary errors = null;
            string message = null;
            var result = exporter.ValidateData(Project, input, ref errors, ref message);
            if (result != ValidationResult.HardError)
                return false;
            panel?.SetErrors(errors);
            if (errors != null)
                foreach (DictionaryEntry error in errors)
                    output.WriteLine("error: " + error.Value);
            output.WriteLine("error: " + exporter.GetType().Name + " refuses its input" + (string.IsNullOrEmpty(message) ? "" : ": " + message));
            return true;
        }

        /// <summary>The host's profile editor: the loaded settings panel, its text boxes filled in their order, becomes a
        /// sign-in profile of its service.</summary>
        public int AddProfile(string name, string[] values)
        {
            var type = SettingsPanels.FirstOrDefault();
            if (type == null)
            {
                output.WriteLine("error: no loaded part holds a connected-service settings panel");
                return Failed;
            }
            var serviceId = ((ExternalServiceSettingsPanelAttribute)type.GetCustomAttributes(typeof(ExternalServiceSettingsPanelAttribute), false)[0]).ServiceId;
            var service = AppDomain.CurrentDomain.GetAssemblies().SelectMany(TypesOf).FirstOrDefault(t => t.IsClass && t.GUID == serviceId);
            if (service == null)
            {
                output.WriteLine("error: no service {" + serviceId.ToString().ToUpperInvariant() + "} for " + type.Name);
                return Failed;
            }
            using (var control = (Control)Create(type))
            {
                if (control == null)
                    return Failed;
                var boxes = TextBoxes(control).ToList();
                for (int i = 0; i < boxes.Count && i < values.Length; i++)
                    boxes[i].Text = values[i];
                var panel = (IExternalServiceSettingsPanel)control;
                if (!panel.ValidateSettings())
                {
                    output.WriteLine("error: " + type.Name + " refuses the settings");
                    return Failed;
                }
                ExternalServiceProfileManager.AddProfile(service, name, panel.Settings);
            }
            output.WriteLine("profile " + name + " added for " + service.Name);
            return Ok;
        }

        private static IEnumerable<TextBox> TextBoxes(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is TextBox box)
                    yield return box;
                foreach (var inner in TextBoxes(child))
                    yield return inner;
            }
        }
    }
}
