// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemDefinition.TimeDependentTransformer of the host application's SDK: the reference frames the project knows and the moves between them; it knows only the frames registered with it, and transforms a position only within one frame and epoch.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class TimeDependentTransformer
    {
        private readonly Dictionary<string, int> frames = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly SortedDictionary<double, string> rtxFrames = new SortedDictionary<double, string>();

        public void RegisterFrame(string name, int id) => frames[name] = id;

        /// <summary>RTX solutions from the given epoch (decimal year) on are in the named frame.</summary>
        public void RegisterRTXFrame(double fromEpoch, string name) => rtxFrames[fromEpoch] = name;

        public int? GetReferenceFrameID(string frameName) => frameName != null && frames.TryGetValue(frameName, out var id) ? id : (int?)null;

        /// <summary>The frame RTX used at the epoch; empty when none is registered.</summary>
        public string GetRTXFrameFromEpoch(double epoch)
        {
            string frame = string.Empty;
            foreach (var entry in rtxFrames)
            {
                if (entry.Key > epoch)
                    break;
                frame = entry.Value;
            }
            return frame;
        }

        /// <summary>Moves a position between frames and epochs; with no transformation parameters known it succeeds only when frame and epoch are the same.</summary>
        public bool Transform(int? fromFrame, double fromEpoch, ICoordinate position, int? toFrame, double toEpoch, out ICoordinate result)
        {
            if (fromFrame.HasValue && fromFrame == toFrame && fromEpoch == toEpoch)
            {
                result = position;
                return true;
            }
            result = null;
            return false;
        }
    }
}
