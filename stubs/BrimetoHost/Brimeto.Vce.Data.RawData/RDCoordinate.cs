// Stand-in for Brimeto.Vce.Data.RawData.RDCoordinate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>A coordinate recorded in raw data.</summary>
    public class RDCoordinate : RDPoint
    {
        public RDCoordinate(uint serialNumber) : base(serialNumber) { }

        /// <summary>The coordinate the record gives its point: the project's point of the record's name (made when there is none) takes it, as the host's reduction of raw data does.</summary>
        public Brimeto.Vce.Coordinates.ResultCoordinate Coordinate
        {
            get => coordinate;
            set
            {
                coordinate = value;
                if (value == null)
                    return;
                var project = GetProject();
                var point = new PointManager(project).FindFirstPoint(PointID, null) ?? Brimeto.Vce.Coordinates.Point.CreatePoint(project, PointID);
                point.AddCoordinate(value);
            }
        }

        private Brimeto.Vce.Coordinates.ResultCoordinate coordinate;

        /// <summary>The record's two descriptions.</summary>
        public string Description1 { get; set; }
        public string Description2 { get; set; }
    }
}
