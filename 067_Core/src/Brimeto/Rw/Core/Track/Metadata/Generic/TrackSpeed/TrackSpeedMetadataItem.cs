/*
 * One breakpoint of a track speed profile: the station where a speed starts to apply, and that
 * speed.
 */
using System;
using System.Globalization;

namespace Brimeto.Rw.Core.Track.Metadata.Generic.TrackSpeed;

public readonly struct TrackSpeedMetadataItem : IEquatable<TrackSpeedMetadataItem>
{
    public readonly double Station;
    public readonly double Speed;

    public TrackSpeedMetadataItem(double station, double speed)
    {
        this.Station = station;
        Speed = speed;
    }

    /// <summary>
    /// An infinite speed is allowed, but the station must be a finite number and the speed must not
    /// be NaN.
    /// </summary>
    public bool IsUndefined => double.IsNaN(this.Station) || double.IsInfinity(this.Station) || double.IsNaN(Speed);

    public bool Equals(TrackSpeedMetadataItem other)
    {
        return this.Station.Equals(other.Station) && Speed.Equals(other.Speed);
    }

    public override string ToString()
    {
        return string.Format(NumberFormatInfo.InvariantInfo, "{0}: {1}", this.Station, Speed);
    }
}
