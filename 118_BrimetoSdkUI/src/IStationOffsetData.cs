using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// IStationOffsetData finds out StationProvider, case Station, Offset.
    /// It also can provide UCS and WCS coordinate.
    /// It provide Status and ClickWindow if available.
    /// </summary>
    public interface IStationOffsetData
    {
        /// <summary>
        /// Gets Station
        /// </summary>
        double Station { get; }

        /// <summary>
        /// Gets Offset
        /// </summary>
        double Offset { get; }

        /// <summary>
        /// Gets StationProvider
        /// </summary>
        ISnapIn StationProvider { get; }

        /// <summary>
        /// Gets coordinate in UCS.
        /// </summary>
        /// <returns>UCS Coordinate</returns>
        Point3D GetUCSCoordinate();

        /// <summary>
        /// Gets coordinate in WCS.
        /// </summary>
        /// <returns>WCS coordinate</returns>
        Point3D GetWCSCoordinate();

        /// <summary>
        /// Gets response status: None, Value, Keyword, InputCancelled, Error
        /// </summary>
        ResponseStatus Status { get; }

        /// <summary>
        /// Gets view which receives mouse or 3D Compass click.
        /// </summary>
        IViewSupportsCursor ClickWindow { get; }

        /// <summary>
        /// Gets current coordinate system definition.
        /// </summary>
        ICoordinateSystemDefinition CoordinateSystemDefinition { get; }
    }
}
