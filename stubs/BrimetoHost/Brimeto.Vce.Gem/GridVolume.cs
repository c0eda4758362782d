// Stand-in for Brimeto.Vce.Gem.GridVolume of the host SDK: a grid volume kept in the project (the grid of heights over a
// plane, how it is drawn, and its volume).
using System.Runtime.InteropServices;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Gem
{
    [Guid("5B0F3C61-2E7A-4C1D-9B46-7A9E2C1D4F80")]
    public class GridVolume : EntityBase, INamedSnapIn
    {
        public GridVolume(uint serialNumber) : base(serialNumber) { }

        /// <summary>The name as set (the stand-in makes no names unique).</summary>
        public string _Name { get; set; }

        public string Name => _Name;

        public GridVolumeColorMap ColorMap { get; private set; }
        public GridVolumeRenderingType Rendering { get; private set; }
        public bool Edges { get; private set; }
        public double GridSize { get; private set; }
        public Point3D Origin { get; private set; }
        public Vector3D XAxis { get; private set; }
        public Vector3D YAxis { get; private set; }
        public Vector3D ZAxis { get; private set; }
        public Brimeto.Vce.Scanning.VolumeComputation.GridValueTable GridValues { get; private set; }
        public double Volume { get; private set; }

        public void SetProperties(GridVolumeColorMap colorMap, GridVolumeRenderingType rendering, bool edges, double gridSize, Point3D origin,
            Vector3D xAxis, Vector3D yAxis, Vector3D zAxis, Brimeto.Vce.Scanning.VolumeComputation.GridValueTable gridValues, double volume)
        {
            ColorMap = colorMap;
            Rendering = rendering;
            Edges = edges;
            GridSize = gridSize;
            Origin = origin;
            XAxis = xAxis;
            YAxis = yAxis;
            ZAxis = zAxis;
            GridValues = gridValues;
            Volume = volume;
        }
    }
}
