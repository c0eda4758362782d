// Stand-in for Brimeto.Vce.Data.RawData.CoordDataBlock of the host application's SDK: a block of imported coordinates: processing turns each coordinate record into a point of the project.
using System;
using System.Linq;
using Brimeto.Vce.Coordinates;

namespace Brimeto.Vce.Data.RawData
{
    public class CoordDataBlock : RawDataBlock
    {
        private Action<int, int> progress;
        private int rounds = 1;

        public CoordDataBlock(uint serialNumber) : base(serialNumber) { }

        /// <summary>The coordinates are control: they hold the points fixed.</summary>
        public bool ControlCoordinates { get; set; }
        public string CoordinateSystemName { get; set; }
        public string TectonicPlate { get; set; }
        public string Epoch { get; set; }

        /// <summary>Creates a coordinate record of the given type for the named point.</summary>
        public RDPoint CreateRawDataCoordinate(string pointId, Guid recordType)
        {
            var record = (RDPoint)Add(recordType);
            record.PointID = pointId;
            return record;
        }

        public void SetProgressInfo(int numberOfRounds, Action<int, int> setProgress)
        {
            rounds = numberOfRounds;
            progress = setProgress;
        }

        /// <summary>Creates or updates one point for each position solution that has a coordinate.</summary>
        public void Process(RawDataProcessorContext context)
        {
            var records = this.OfType<RDPositionSolution>().Where(r => r.Coordinate != null).ToList();
            var points = PointCollection.ProvidePointCollection(context.Project);
            int done = 0;
            foreach (var record in records)
            {
                var named = points.OfType<Point>().Where(p => p.PointID == record.PointID).ToList();
                Point point = named.FirstOrDefault();
                if (point == null)
                {
                    point = Point.CreatePoint(context.Project, record.PointID);
                    RelatedObjects.Add(point);
                }
                var horizontal = record.Coordinate.GetComponent(CoordComponentType.Horizontal);
                var height = record.Coordinate.GetComponent(CoordComponentType.Height);
                if (horizontal != null)
                {
                    point.AddCoordinate(new ResultCoordinate(record.Coordinate.CoordSystem, horizontal[0], horizontal[1], horizontal.CoordQuality,
                        height == null ? double.NaN : height[0], height?.CoordQuality ?? CoordQuality.Unknown, CoordComponentType.LLhe));
                    context.Success = true;
                }
                done++;
                progress?.Invoke(rounds, records.Count == 0 ? 100 : done * 100 / records.Count);
            }
        }
    }
}
