// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemManager.TimeDependentTransformationDatabase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Coordinates.CoordinateSystemManager
{
    public class TimeDependentTransformationDatabase
    {
        private readonly List<IKinematicDatum> kinematicDatums = new List<IKinematicDatum>();

        /// <summary>Reads the frame realizations of the folder: in each .csv file, one "ID,Realization,ReferenceEpoch" a line
        /// ('#' starts a comment line). A missing folder holds none.</summary>
        public TimeDependentTransformationDatabase(string directory)
        {
            if (!System.IO.Directory.Exists(directory))
                return;
            foreach (var file in System.IO.Directory.GetFiles(directory, "*.csv").OrderBy(f => f, StringComparer.Ordinal))
            {
                foreach (var line in System.IO.File.ReadAllLines(file))
                {
                    var text = line.Trim();
                    if (text.Length == 0 || text.StartsWith("#"))
                        continue;
                    var fields = text.Split(',');
                    if (fields.Length >= 3)
                        kinematicDatums.Add(new KinematicDatum(fields[0].Trim(), fields[1].Trim(), fields[2].Trim()));
                }
            }
        }

        public IEnumerable<IKinematicDatum> KinematicDatums => kinematicDatums;
    }
}
