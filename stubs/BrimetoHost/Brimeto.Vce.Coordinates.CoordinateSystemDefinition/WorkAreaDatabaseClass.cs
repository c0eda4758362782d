// Stand-in for the host application's coordinate system library: the work-area database; reading keeps the file's
// lines where the file exists (a missing database reads as empty, as a fresh installation has none).
using System.Collections.Generic;
using System.IO;

namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class WorkAreaDatabaseClass : IDatabaseReader
    {
        public List<string> Lines { get; } = new List<string>();

        void IDatabaseReader.Read(string path) => Read(path);

        /// <summary>Keeps the file's lines; the database it gives holds no records (the stand-in knows no database format).</summary>
        public Brimeto.Vce.Interfaces.Commands.Database Read(string path)
        {
            Lines.Clear();
            if (File.Exists(path))
                Lines.AddRange(File.ReadAllLines(path));
            return new Brimeto.Vce.Interfaces.Commands.Database();
        }
    }
}
