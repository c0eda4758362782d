// Stands in for the CAD host's command loader: finds the [CommandMethod] methods of a plug-in
// assembly, starts its IExtensionApplication once, and runs a command by name in the active drawing
// the way the host does (CMDNAMES/CMDACTIVE set, command events raised around the call).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Runtime;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace Ijcad.Runner
{
    public static class CommandRunner
    {
        private static readonly HashSet<Assembly> Initialized = new HashSet<Assembly>();
        private static readonly Dictionary<(Document, Type), object> Instances = new Dictionary<(Document, Type), object>();

        /// <summary>Commands of the assembly by global name (case-insensitive).</summary>
        public static Dictionary<string, MethodInfo> FindCommands(Assembly assembly) => FindCommands(assembly, new List<string>());

        private static Dictionary<string, MethodInfo> FindCommands(Assembly assembly, List<string> unloadable)
        {
            var res = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (var t in LoadableTypes(assembly))
            {
                MethodInfo[] methods;
                // A type whose base cannot load here (e.g. a WPF control under Mono) holds no command.
                try { methods = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly); }
                catch (System.Exception e) when (e is TypeLoadException || e is System.IO.FileNotFoundException)
                {
                    unloadable.Add($"{t.FullName}: {e.Message}");
                    continue;
                }
                foreach (var m in methods)
                {
                    CommandMethodAttribute[] attributes;
                    try { attributes = m.GetCustomAttributes<CommandMethodAttribute>(false).ToArray(); } // an override names only its own command
                    catch (System.Exception e) when (e is TypeLoadException || e is System.IO.FileNotFoundException) { continue; }
                    foreach (var a in attributes) res[a.GlobalName] = m;
                }
            }
            return res;
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        /// <summary>The active drawing; a new empty one when none is open.</summary>
        public static Document ActiveDocument()
            => Application.DocumentManager.MdiActiveDocument ?? Application.DocumentManager.Add("acad.dwt");

        /// <summary>Runs the extension application's Initialize once per assembly, as loading does.</summary>
        public static void Initialize(Assembly assembly)
        {
            if (!Initialized.Add(assembly)) return;
            foreach (var t in LoadableTypes(assembly).Where(t => Implements(t, typeof(IExtensionApplication)) && !t.IsAbstract && !t.IsInterface))
                ((IExtensionApplication)Activator.CreateInstance(t, true)).Initialize();
            // After loading, the host's message loop goes idle once before the first command.
            Application.RaiseIdle();
        }

        private static bool Implements(Type t, Type iface)
        {
            try { return iface.IsAssignableFrom(t); }
            catch (System.Exception e) when (e is TypeLoadException || e is System.IO.FileNotFoundException) { return false; }
        }

        /// <summary>
        /// Runs the command in the active drawing. Returns null when it ended, else the exception
        /// that escaped it (the host reports it and raises CommandFailed).
        /// </summary>
        public static System.Exception Run(Assembly assembly, string commandName)
        {
            var unloadable = new List<string>();
            var commands = FindCommands(assembly, unloadable);
            if (!commands.TryGetValue(commandName, out var method))
                throw new ArgumentException($"Unknown command: {commandName}"
                    + (unloadable.Count == 0 ? "" : "; classes that cannot load here: " + string.Join("; ", unloadable)));
            var doc = ActiveDocument();
            Initialize(assembly);

            var globalName = method.GetCustomAttributes<CommandMethodAttribute>().First(a => string.Equals(a.GlobalName, commandName, StringComparison.OrdinalIgnoreCase)).GlobalName.ToUpperInvariant();
            Application.SetSystemVariable("LASTPROMPT", "Command: " + globalName);
            doc.Editor.Transcript.Append("\nCommand: " + globalName);
            Application.SetSystemVariable("CMDNAMES", globalName);
            Application.SetSystemVariable("CMDACTIVE", 1);
            doc.RaiseCommandWillStart(globalName);
            try
            {
                object target = null;
                if (!method.IsStatic)
                {
                    // The host keeps one instance of a command class per drawing.
                    var key = (doc, method.DeclaringType);
                    if (!Instances.TryGetValue(key, out target))
                        Instances[key] = target = Activator.CreateInstance(method.DeclaringType, true);
                }
                method.Invoke(target, null);
                doc.RaiseCommandEnded(globalName);
                return null;
            }
            catch (System.Exception e) when (e is TargetInvocationException || e is TypeLoadException || e is System.IO.FileNotFoundException)
            {
                // The command threw, or its class cannot load here (e.g. a WPF window under Mono).
                var inner = e is TargetInvocationException ? e.InnerException ?? e : e;
                doc.Editor.WriteMessage("\n" + inner.GetType().Name + ": " + inner.Message);
                doc.RaiseCommandFailed(globalName);
                return inner;
            }
            finally
            {
                Application.SetSystemVariable("CMDNAMES", "");
                Application.SetSystemVariable("CMDACTIVE", 0);
            }
        }
    }
}
