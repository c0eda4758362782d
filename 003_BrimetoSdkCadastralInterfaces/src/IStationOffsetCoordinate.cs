/*
 * Declares a location that can be persisted and updated, linked to a point by serial number and
 * refreshable from that point.
 */
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces;

namespace Brimeto.Sdk.Cadastral.Interfaces
{
    public interface IStationOffsetCoordinate : IUpdatablePointLocation, IPersistState
    {
        uint PointSerialNumber { get; set; }
        bool UpdatePositionFromPoint();
    }
}
