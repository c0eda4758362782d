// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.BatchMxdbsInput of the host application's SDK: gathers the mission databases of a batch, each with its runs and calibration file.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.MobileMapping.BatchProcessor
{
    public class BatchMxdbsInput
    {
        private readonly Dictionary<string, MissionExtraInfo> missions = new Dictionary<string, MissionExtraInfo>(StringComparer.OrdinalIgnoreCase);

        public IReadOnlyDictionary<string, MissionExtraInfo> MissionsInfo => missions;

        /// <summary>Adds the database's runs (once each) and sets its calibration file when one is given.</summary>
        public void AddOrUpdateMissionInfo(string databasePath, IEnumerable<int> runIds, string calibrationFile)
        {
            if (string.IsNullOrEmpty(databasePath))
                return;
            if (!missions.TryGetValue(databasePath, out var info))
                missions[databasePath] = info = new MissionExtraInfo();
            foreach (var id in runIds ?? Enumerable.Empty<int>())
                if (!info.RunIds.Contains(id))
                    info.RunIds.Add(id);
            info.RunIds.Sort();
            if (!string.IsNullOrEmpty(calibrationFile))
                info.CalibrationFile = calibrationFile;
        }
    }
}
