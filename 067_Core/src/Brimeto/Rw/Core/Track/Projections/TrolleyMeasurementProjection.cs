namespace Brimeto.Rw.Core.Track.Projections
{
    /// <summary>
    /// A trolley measurement projected onto a track: the ideal track at the place, the track as
    /// the trolley measured it, both in the pushing direction.
    /// </summary>
    public sealed class TrolleyMeasurementProjection
    {
        public TrolleyMeasurementProjection(ITrackInfo idealTrackInfo, ILocalTrackInfo measuredTrackInfo, bool pushingDirectionEqualsChainageDirection, BSplineTrack track)
        {
            this.IdealTrackInfo = idealTrackInfo;
            this.MeasuredTrackInfo = measuredTrackInfo;
            this.PushingDirectionEqualsChainageDirection = pushingDirectionEqualsChainageDirection;
            this.Track = track;
        }

        public ITrackInfo IdealTrackInfo { get; }

        public ILocalTrackInfo MeasuredTrackInfo { get; }

        public bool PushingDirectionEqualsChainageDirection { get; }

        public BSplineTrack Track { get; }
    }
}
