using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.Cadastral.Interfaces
{
    /// <summary>
    /// The project's container of station-offset factories.
    /// </summary>
    public interface IStationOffsetContainer
    {
        IStationOffsetFactory GetFactoryByName(string name);

        /// <summary>
        /// The start and the end each take a position with its serial number, plus the station and
        /// offset given for that position.
        /// </summary>
        IStationOffsetFactory CreateStationOffsetFactory(string name, Point3D posStart, uint posStartSerialNumber, double stationStart, double offsetStart,
            Point3D posEnd, uint posEndSerialNumber, double stationEnd, double offsetEnd, StationOffsetErrorAdjustment errorAdjustment,
            IStationOffsetWorldPoint[] worldPoints);
    }
}
