// Stand-in for Brimeto.Vce.Coordinates.Point of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Coordinates;
using Brimeto.Vce.Interfaces.FeatureCoding;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>A surveyed point: an ID, a grid position and the coordinates it was given (grid, geodetic, ...).</summary>
    public class Point : EntityBase, ISurveyPoint, IFeatureCodeHost
    {
        private Point3D position = Point3D.Undefined;

        public Point(uint serialNumber) : base(serialNumber) { }

        public string PointID { get; set; }

        public override string Name { get => PointID ?? base.Name; set => PointID = value; }

        public string Description1 { get; set; }
        public string Description2 { get; set; }

        public IFeatureCode[] FeatureCodes { get; set; } = new IFeatureCode[0];

        /// <summary>The coordinates given to the point, each with its components.</summary>
        public List<Coordinate> Coordinates { get; } = new List<Coordinate>();

        /// <summary>The grid position: the one set, else the grid coordinate's components.</summary>
        public Point3D Position
        {
            get
            {
                if (position.Is2D || !double.IsNaN(position.Z)) return position;
                var grid = Coordinates.OfType<GridCoordinate>().FirstOrDefault();
                return grid == null ? position : grid.ToPoint3D();
            }
            set { position = value; }
        }
    }
}
