/*
 * Declares a named, persisted list of station-offset items with start and end stations, offsets
 * and positions, an error-adjustment choice, and operations to compute coordinates and to create,
 * align or remove points.
 */
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.Cadastral.Interfaces
{
    public interface IStationOffsetFactory : IList<IStationOffsetPointPersistantItem>, IPersistentSnapIn
    {
        string Name { get; set; }
        double OffsetEnd { get; set; }
        double OffsetStart { get; set; }
        IStationOffsetCoordinate PosEnd { get; set; }
        IStationOffsetCoordinate PosStart { get; set; }
        double StationEnd { get; set; }
        double StationStart { get; set; }
        StationOffsetErrorAdjustment ErrorAdjustment { get; set; }

        void Recalculate();
        /// <summary>
        /// Unlike the other point operations it returns a bool, so callers must check it to learn
        /// the outcome.
        /// </summary>
        bool CalculatePointCooridnates(IStationOffsetWorldPoint[] stationOffsetWorldPoints);
        void CreateAndAddPoints(IStationOffsetWorldPoint[] stationOffsetWorldPoints);
        void AlignPoints(IStationOffsetWorldPoint[] stationOffsetWorldPoints);
        void RemoveAllPoints();
    }

    public enum StationOffsetErrorAdjustment
    {
        NO_ADJUSTEMENTS,
        ALONG_THE_LINE,
        ALONG_THE_LINE_AND_OFFSET
    }
}
