// Stand-in for Brimeto.Vce.Data.DC.ImportCmd of the host application's SDK (the coordinate system definition file importer): a plain version with only the members the parts call.
using System.IO;
using System.Linq;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.DC
{
    public class ImportCmd
    {
        /// <summary>Reads a coordinate system definition file: its first non-empty line names the system, which becomes the project's.
        /// <paramref name="coordinateSystemChanged"/> tells whether the project had another system before.</summary>
        public static void InternalImport(string fileName, IProject project, out bool coordinateSystemChanged)
        {
            string name = File.ReadAllLines(fileName).Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0);
            if (name == null)
                throw new Brimeto.Vce.Data.Import.ImportException("empty coordinate system definition: " + fileName);
            var csd = CSDContainer.ProvideCSDContainer(project).CSD;
            coordinateSystemChanged = !string.IsNullOrEmpty(csd.CoordinateSystem) && csd.CoordinateSystem != name;
            csd.CoordinateSystem = name;
        }
    }
}
