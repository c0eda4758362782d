using System;
using System.IO;
using System.Linq;
using Brimeto.Host.Runner;

namespace Leftover.Tests
{
    /// <summary>A part started through the host runner, with a scratch folder; disposing it disposes the part's initializers.</summary>
    public sealed class PartRun : IDisposable
    {
        public PartRun(Type typeOfPart)
        {
            Output = new StringWriter();
            Runner = new HostRunner(Output);
            Runner.Start(typeOfPart.Assembly.Location);
            // A new Guid per run keeps parallel tests out of each other's folders.
            Folder = Path.Combine(Path.GetTempPath(), "leftover-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
        }

        public StringWriter Output { get; }
        public HostRunner Runner { get; }
        public string Folder { get; }

        public string Write(string name, string text)
        {
            var path = Path.Combine(Folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        public void Dispose()
        {
            // Initializers are disposed before the folder goes. Only an IOException from the
            // delete is swallowed, so a file still open leaves the folder behind.
            foreach (var initializer in Runner.Initializers.OfType<IDisposable>())
                initializer.Dispose();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
