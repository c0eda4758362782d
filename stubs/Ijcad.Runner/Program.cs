// Command-line start of the CAD host stand-in:
//   Ijcad.Runner <plug-in assembly> <COMMAND> [answers...]
// Answers feed the command's prompts in order: "x,y[,z]" a point, "#HANDLE" an object by hex
// handle, a number, "<enter>" an empty answer, "<cancel>" a cancel, anything else text.
using System;
using System.Globalization;
using System.Reflection;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

namespace Ijcad.Runner
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Use: Ijcad.Runner <assembly> <COMMAND> [answers...]");
                foreach (var a in args) ListCommands(a);
                return 2;
            }
            // The host loads an add-in from its own program folder: run in a domain whose base is the
            // add-in's folder, so files it looks for beside the program are found there.
            var pluginDir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(args[0])) + System.IO.Path.DirectorySeparatorChar;
            if (!string.Equals(AppDomain.CurrentDomain.BaseDirectory, pluginDir, StringComparison.Ordinal))
            {
                var domain = AppDomain.CreateDomain("host", null, new AppDomainSetup { ApplicationBase = pluginDir });
                return domain.ExecuteAssembly(typeof(Program).Assembly.Location, args);
            }
            var asm = Assembly.LoadFrom(args[0]);
            var doc = CommandRunner.ActiveDocument();
            for (int i = 2; i < args.Length; i++) doc.Editor.ScriptedInput.Enqueue(Parse(doc.Database, args[i]));
            var error = CommandRunner.Run(asm, args[1]);
            Console.WriteLine(doc.Editor.Transcript.ToString());
            Console.WriteLine();
            foreach (var o in doc.Database.Objects)
                if (o is Entity e && !e.IsErased) Console.WriteLine($"{e.Handle} {e.GetType().Name} layer={e.Layer}");
            return error == null ? 0 : 1;
        }

        private static void ListCommands(string path)
        {
            try
            {
                foreach (var c in CommandRunner.FindCommands(Assembly.LoadFrom(path)).Keys) Console.Error.WriteLine("  " + c);
            }
            catch (Exception) { }
        }

        private static object Parse(Database db, string s)
        {
            if (s == "<enter>") return "";
            if (s == "<cancel>") return PromptStatus.Cancel;
            if (s.StartsWith("#")) return db.GetObjectId(false, new Handle(long.Parse(s.Substring(1), NumberStyles.HexNumber)), 0);
            var parts = s.Split(',');
            if (parts.Length >= 2 && Array.TrueForAll(parts, p => double.TryParse(p, NumberStyles.Float, CultureInfo.InvariantCulture, out _)))
            {
                var v = Array.ConvertAll(parts, p => double.Parse(p, CultureInfo.InvariantCulture));
                return new Point3d(v[0], v[1], v.Length > 2 ? v[2] : 0);
            }
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) return d;
            return s;
        }
    }
}
