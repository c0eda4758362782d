using System;
using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;

namespace Import1.Tests
{
    /// <summary>A part started through the host runner, with a scratch folder; disposing it disposes the part's initializers.</summary>
    public sealed class PartRun : IDisposable
    {
        public PartRun(Type typeOfPart)
        {
            Output = new StringWriter();
            Runner = new HostRunner(Output);
            Runner.Start(typeOfPart.Assembly.Location);
            Folder = Path.Combine(Path.GetTempPath(), "import1-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
        }

        public StringWriter Output { get; }
        public HostRunner Runner { get; }
        public string Folder { get; }

        public string PathOf(string name) => Path.Combine(Folder, name);

        /// <summary>Adds a point to the project's root container.</summary>
        public Point AddPoint(string id, double easting, double northing, double elevation, string description = null)
        {
            var point = Runner.Project.GetMemberContainer(MandatoryContainers.Root).Add<Point>();
            point.PointID = id;
            point.Position = new Point3D(easting, northing, elevation);
            point.Description1 = description;
            return point;
        }

        public void Dispose()
        {
            foreach (var initializer in Runner.Initializers.OfType<IDisposable>())
                initializer.Dispose();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
