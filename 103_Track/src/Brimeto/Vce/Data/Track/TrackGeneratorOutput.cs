using System;
using System.Collections.Generic;
using Brimeto.Rw.Core.Track.Factory;
using Brimeto.Rw.Core.Track.Metadata;
using Brimeto.Rw.Core.Track.Metadata.ChainageData;
using Brimeto.Rw.Core.Track.Metadata.IntervalData;

namespace Brimeto.Vce.Data.Track
{
    /// <summary>
    /// Contains generated track and associated metadata collections.
    /// </summary>
    public struct TrackGeneratorOutput
    {
        /// <summary>
        /// Track output points and LCS.
        /// </summary>
        public IEnumerable<ValueTuple<TrackDataPoint, double>> TrackPoints;
        /// <summary>
        /// Horizontal track element metadata collection.
        /// </summary>
        public IEnumerable<HorizontalTrackElement> HorizontalTrackElements;
        /// <summary>
        /// Vertical track element metadata collection.
        /// </summary>
        public IEnumerable<VerticalTrackElement> VerticalTrackElements;
        /// <summary>
        /// Vertical Intersection Point collection.
        /// </summary>
        public IEnumerable<VerticalIntersectionPoint> VerticalIntersectionPoints;
        /// <summary>
        /// Generator messages.
        /// </summary>
        public string GeneratorMessagesToUser;
    }
}
