using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.BlueBook
{
    internal static partial class FileWriter
    {
        /// <summary>
        /// The project record, then for each selected RTK vector its session header, vector and correlation records.
        /// </summary>
        private static BlueBookFile makeFile(Project project, ICollectionOfEntities selection)
        {
            // Deleted vectors are left out; nothing left to export is an error, not an empty file.
            List<RTKVector> vectors = selection.OfType<RTKVector>().Where(v => v.Status != EObsStatus.DeletedObs).ToList();
            if (vectors.Count == 0)
                throw new InvalidOperationException(Resources.NothingToExport);

            ProjectRecord projectRecord = new ProjectRecord(project);
            // Span runs from the earliest start to the latest end among the exported vectors.
            projectRecord.SetTimeSpan(vectors.Min(v => v.StartTimeUTC), vectors.Max(v => v.EndTimeUTC));

            List<Record> records = new List<Record> { projectRecord };
            // Each vector gives three records in this fixed order, after the single project
            // record.
            foreach (RTKVector vector in vectors)
            {
                records.Add(new SessionHeaderRecord(vector));
                records.Add(new VectorRecord(vector, project));
                records.Add(new CorrelationRecord(vector));
            }

            return new BlueBookFile { Records = records.ToArray() };
        }
    }
}
