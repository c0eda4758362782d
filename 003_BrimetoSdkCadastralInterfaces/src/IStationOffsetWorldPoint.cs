/*
 * Extends the station-offset point with a 3D world coordinate, a feature-code observation and a
 * validity check.
 */
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.Cadastral.Interfaces
{
    public interface IStationOffsetWorldPoint : IStationOffsetPoint
    {
        Point3D WorldCoordinate { get; set; }
        FeatureCodeObservation FeatureCodeObservation { get; set; }
        bool IsValid();
    }
}
