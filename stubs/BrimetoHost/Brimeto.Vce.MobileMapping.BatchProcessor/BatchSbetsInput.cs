// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.BatchSbetsInput of the host application's SDK: gathers the navigation (SBET) files of a batch's mission databases.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.MobileMapping.BatchProcessor
{
    public class BatchSbetsInput
    {
        private readonly Dictionary<string, Dictionary<SbetInfo, object>> sbets = new Dictionary<string, Dictionary<SbetInfo, object>>(StringComparer.OrdinalIgnoreCase);

        public IReadOnlyDictionary<string, Dictionary<SbetInfo, object>> Sbets => sbets;

        /// <summary>Sets the database's navigation file, frame and epoch; a database without a navigation file has none.</summary>
        public void AddOrUpdateSbetInfo(string databasePath, string navigationFile, object frameId, object epoch)
        {
            if (string.IsNullOrEmpty(databasePath) || string.IsNullOrEmpty(navigationFile))
                return;
            sbets[databasePath] = new Dictionary<SbetInfo, object>
            {
                [SbetInfo.NavigationFile] = navigationFile,
                [SbetInfo.FrameId] = frameId,
                [SbetInfo.Epoch] = epoch,
            };
        }
    }
}
